#pragma warning disable 1591

namespace AzmonEstekhdami_teltavan.com {
	/// <summary>Resource</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::Xamarin.InAppBilling.Resource.String.library_name = global::AzmonEstekhdami_teltavan.com.Resource.String.library_name;
		}
		
		public Resource() {
		}
		
		public class Animation {
			
			// aapt resource value: 0x7f040001
			public const int animation = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int AnimationRight = 2130968578;
			
			// aapt resource value: 0x7f040000
			public const int fade_in = 2130968576;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int aboutUs32 = 2130837504;
			
			// aapt resource value: 0x7f020013
			public const int action_bar_bg = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int background_actionbar = 2130837524;
			
			// aapt resource value: 0x7f020001
			public const int BackgroundActionBar = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int BackgroundGradiant = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int BackgroundGraniant1ColorsBlue = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int BackgroundGraniant2Brown = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int BackgroundGraniant3Green = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int BackgroundGraniant4Light = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int BackgroundSoalat = 2130837511;
			
			// aapt resource value: 0x7f020015
			public const int Button_Gold = 2130837525;
			
			// aapt resource value: 0x7f020008
			public const int custom_btn_genoa = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int custom_btn_orange = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int custom_btn_seagull = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int FalseBackground = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int FalsePic = 2130837516;
			
			// aapt resource value: 0x7f020016
			public const int ic_menu_share = 2130837526;
			
			// aapt resource value: 0x7f02000d
			public const int Icon = 2130837517;
			
			// aapt resource value: 0x7f020017
			public const int icon = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int icon_gears = 2130837528;
			
			// aapt resource value: 0x7f02000e
			public const int JustBorer = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int OtherApps32 = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int sharingIcon32 = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int TrueBackground = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int TruePic = 2130837522;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0800a7
			public const int BtnShowKarnameh = 2131230887;
			
			// aapt resource value: 0x7f0800a8
			public const int ListViewShowKarnameh = 2131230888;
			
			// aapt resource value: 0x7f0800a9
			public const int ListvKarname_DarsadKolli = 2131230889;
			
			// aapt resource value: 0x7f0800aa
			public const int ListvKarname_Id = 2131230890;
			
			// aapt resource value: 0x7f0800ab
			public const int ListvKarname_ModatZaman = 2131230891;
			
			// aapt resource value: 0x7f0800ac
			public const int ListvKarname_TarikhAzmoon = 2131230892;
			
			// aapt resource value: 0x7f0800ad
			public const int ListvKarname_TedadFalse = 2131230893;
			
			// aapt resource value: 0x7f0800ae
			public const int ListvKarname_TedadFalseA = 2131230894;
			
			// aapt resource value: 0x7f0800af
			public const int ListvKarname_TedadFalseAsami = 2131230895;
			
			// aapt resource value: 0x7f0800b0
			public const int ListvKarname_TedadFalseBorhan = 2131230896;
			
			// aapt resource value: 0x7f0800b1
			public const int ListvKarname_TedadFalseDB = 2131230897;
			
			// aapt resource value: 0x7f0800b2
			public const int ListvKarname_TedadFalseEDini = 2131230898;
			
			// aapt resource value: 0x7f0800b3
			public const int ListvKarname_TedadFalseEO = 2131230899;
			
			// aapt resource value: 0x7f0800b4
			public const int ListvKarname_TedadFalseET = 2131230900;
			
			// aapt resource value: 0x7f0800b5
			public const int ListvKarname_TedadFalseEjtemaei = 2131230901;
			
			// aapt resource value: 0x7f0800b6
			public const int ListvKarname_TedadFalseExcel = 2131230902;
			
			// aapt resource value: 0x7f0800b7
			public const int ListvKarname_TedadFalseFell = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int ListvKarname_TedadFalseGhanon = 2131230904;
			
			// aapt resource value: 0x7f0800b9
			public const int ListvKarname_TedadFalseGhorani = 2131230905;
			
			// aapt resource value: 0x7f0800ba
			public const int ListvKarname_TedadFalseJF = 2131230906;
			
			// aapt resource value: 0x7f0800bb
			public const int ListvKarname_TedadFalseJomelat = 2131230907;
			
			// aapt resource value: 0x7f0800bc
			public const int ListvKarname_TedadFalseM = 2131230908;
			
			// aapt resource value: 0x7f0800bd
			public const int ListvKarname_TedadFalseMaad = 2131230909;
			
			// aapt resource value: 0x7f0800be
			public const int ListvKarname_TedadFalseOS = 2131230910;
			
			// aapt resource value: 0x7f0800bf
			public const int ListvKarname_TedadFalsePP = 2131230911;
			
			// aapt resource value: 0x7f0800c0
			public const int ListvKarname_TedadFalseR = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public const int ListvKarname_TedadFalseSD = 2131230913;
			
			// aapt resource value: 0x7f0800c2
			public const int ListvKarname_TedadFalseSefaat = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int ListvKarname_TedadFalseSefat = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public const int ListvKarname_TedadFalseSiasi = 2131230916;
			
			// aapt resource value: 0x7f0800c5
			public const int ListvKarname_TedadFalseTarikh = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public const int ListvKarname_TedadFalseVajeGan = 2131230918;
			
			// aapt resource value: 0x7f0800c7
			public const int ListvKarname_TedadFalseWeb = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public const int ListvKarname_TedadFalseZaman = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int ListvKarname_TedadFalsewoRD = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public const int ListvKarname_TedadSoalat = 2131230922;
			
			// aapt resource value: 0x7f0800cb
			public const int ListvKarname_TedadTrue = 2131230923;
			
			// aapt resource value: 0x7f0800cc
			public const int ListvKarname_TedadTrueA = 2131230924;
			
			// aapt resource value: 0x7f0800cd
			public const int ListvKarname_TedadTrueAsami = 2131230925;
			
			// aapt resource value: 0x7f0800ce
			public const int ListvKarname_TedadTrueBorhan = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public const int ListvKarname_TedadTrueDB = 2131230927;
			
			// aapt resource value: 0x7f0800d0
			public const int ListvKarname_TedadTrueEDini = 2131230928;
			
			// aapt resource value: 0x7f0800d1
			public const int ListvKarname_TedadTrueET = 2131230929;
			
			// aapt resource value: 0x7f0800d2
			public const int ListvKarname_TedadTrueEjtemaei = 2131230930;
			
			// aapt resource value: 0x7f0800d3
			public const int ListvKarname_TedadTrueExcel = 2131230931;
			
			// aapt resource value: 0x7f0800d4
			public const int ListvKarname_TedadTrueFell = 2131230932;
			
			// aapt resource value: 0x7f0800d5
			public const int ListvKarname_TedadTrueGhanon = 2131230933;
			
			// aapt resource value: 0x7f0800d6
			public const int ListvKarname_TedadTrueGhorani = 2131230934;
			
			// aapt resource value: 0x7f0800d7
			public const int ListvKarname_TedadTrueJF = 2131230935;
			
			// aapt resource value: 0x7f0800d8
			public const int ListvKarname_TedadTrueJomelat = 2131230936;
			
			// aapt resource value: 0x7f0800d9
			public const int ListvKarname_TedadTrueM = 2131230937;
			
			// aapt resource value: 0x7f0800da
			public const int ListvKarname_TedadTrueMaad = 2131230938;
			
			// aapt resource value: 0x7f0800db
			public const int ListvKarname_TedadTrueOS = 2131230939;
			
			// aapt resource value: 0x7f0800dc
			public const int ListvKarname_TedadTruePP = 2131230940;
			
			// aapt resource value: 0x7f0800dd
			public const int ListvKarname_TedadTrueR = 2131230941;
			
			// aapt resource value: 0x7f0800de
			public const int ListvKarname_TedadTrueSD = 2131230942;
			
			// aapt resource value: 0x7f0800df
			public const int ListvKarname_TedadTrueSefaat = 2131230943;
			
			// aapt resource value: 0x7f0800e0
			public const int ListvKarname_TedadTrueSefat = 2131230944;
			
			// aapt resource value: 0x7f0800e1
			public const int ListvKarname_TedadTrueSiasi = 2131230945;
			
			// aapt resource value: 0x7f0800e2
			public const int ListvKarname_TedadTrueTarikh = 2131230946;
			
			// aapt resource value: 0x7f0800e3
			public const int ListvKarname_TedadTrueTedadTrueEO = 2131230947;
			
			// aapt resource value: 0x7f0800e4
			public const int ListvKarname_TedadTrueVajeGan = 2131230948;
			
			// aapt resource value: 0x7f0800e5
			public const int ListvKarname_TedadTrueWeb = 2131230949;
			
			// aapt resource value: 0x7f0800e6
			public const int ListvKarname_TedadTrueZaman = 2131230950;
			
			// aapt resource value: 0x7f0800e7
			public const int ListvKarname_TedadTruewoRD = 2131230951;
			
			// aapt resource value: 0x7f0800e8
			public const int ListvKarname_btnDelete = 2131230952;
			
			// aapt resource value: 0x7f0800e9
			public const int SpinerMavadEmtehani = 2131230953;
			
			// aapt resource value: 0x7f080013
			public const int SpinnerBakhsh = 2131230739;
			
			// aapt resource value: 0x7f080011
			public const int SpinnerMavadEmtehani = 2131230737;
			
			// aapt resource value: 0x7f080034
			public const int SpinnerMavadEmtehaniKarnameh = 2131230772;
			
			// aapt resource value: 0x7f080015
			public const int SpinnerTedadSoalat = 2131230741;
			
			// aapt resource value: 0x7f08002b
			public const int TableLayoutSettings = 2131230763;
			
			// aapt resource value: 0x7f080058
			public const int TextView04 = 2131230808;
			
			// aapt resource value: 0x7f0800a6
			public const int actSetting = 2131230886;
			
			// aapt resource value: 0x7f08009f
			public const int banner_ad_view = 2131230879;
			
			// aapt resource value: 0x7f0800a3
			public const int btnAboutUs = 2131230883;
			
			// aapt resource value: 0x7f0800a2
			public const int btnAmozesh = 2131230882;
			
			// aapt resource value: 0x7f0800a4
			public const int btnBuyGoldVersion = 2131230884;
			
			// aapt resource value: 0x7f080033
			public const int btnCancelSettings = 2131230771;
			
			// aapt resource value: 0x7f0800ea
			public const int btnDelete = 2131230954;
			
			// aapt resource value: 0x7f080063
			public const int btnDeleteKarnameh = 2131230819;
			
			// aapt resource value: 0x7f0800a5
			public const int btnGoldVersionSuccessfull = 2131230885;
			
			// aapt resource value: 0x7f08009d
			public const int btnKarnameKolli = 2131230877;
			
			// aapt resource value: 0x7f080027
			public const int btnNextq = 2131230759;
			
			// aapt resource value: 0x7f08009e
			public const int btnSaveKarnameh = 2131230878;
			
			// aapt resource value: 0x7f080032
			public const int btnSaveSettings = 2131230770;
			
			// aapt resource value: 0x7f0800a1
			public const int btnShowKarnameh = 2131230881;
			
			// aapt resource value: 0x7f080035
			public const int btnShowKarnamehSpinner = 2131230773;
			
			// aapt resource value: 0x7f080017
			public const int btnStartAzmon = 2131230743;
			
			// aapt resource value: 0x7f0800a0
			public const int btnStartAzmonBakhshBakhsh = 2131230880;
			
			// aapt resource value: 0x7f0800eb
			public const int btnSuccessfulGoldVersion = 2131230955;
			
			// aapt resource value: 0x7f080002
			public const int btnTitle1 = 2131230722;
			
			// aapt resource value: 0x7f080004
			public const int btnTitle2 = 2131230724;
			
			// aapt resource value: 0x7f080006
			public const int btnTitle3 = 2131230726;
			
			// aapt resource value: 0x7f080008
			public const int btnTitle4 = 2131230728;
			
			// aapt resource value: 0x7f08000a
			public const int btnTitle5 = 2131230730;
			
			// aapt resource value: 0x7f08000c
			public const int btnTitle6 = 2131230732;
			
			// aapt resource value: 0x7f080052
			public const int idLayRowKarnameh = 2131230802;
			
			// aapt resource value: 0x7f08000e
			public const int idMainFramLayout = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int idScrollViewSoalat = 2131230735;
			
			// aapt resource value: 0x7f080001
			public const int idTableLayoutAmozesh = 2131230721;
			
			// aapt resource value: 0x7f080010
			public const int idTableLayoutEntekhab = 2131230736;
			
			// aapt resource value: 0x7f080038
			public const int idTableLayoutKarnameKolli = 2131230776;
			
			// aapt resource value: 0x7f080018
			public const int idTableLayoutSoalat = 2131230744;
			
			// aapt resource value: 0x7f080037
			public const int listvKarnamehAdabyat = 2131230775;
			
			// aapt resource value: 0x7f080024
			public const int rdo1 = 2131230756;
			
			// aapt resource value: 0x7f080023
			public const int rdo2 = 2131230755;
			
			// aapt resource value: 0x7f080022
			public const int rdo3 = 2131230754;
			
			// aapt resource value: 0x7f080021
			public const int rdo4 = 2131230753;
			
			// aapt resource value: 0x7f080020
			public const int rdoGPasokhname = 2131230752;
			
			// aapt resource value: 0x7f08002e
			public const int seekBarFontSize = 2131230766;
			
			// aapt resource value: 0x7f080031
			public const int spinnerBackgroundColor = 2131230769;
			
			// aapt resource value: 0x7f08002c
			public const int spinnerFont = 2131230764;
			
			// aapt resource value: 0x7f080030
			public const int spinnerFontColor = 2131230768;
			
			// aapt resource value: 0x7f080000
			public const int textView1 = 2131230720;
			
			// aapt resource value: 0x7f08002d
			public const int txtEntekhabFont = 2131230765;
			
			// aapt resource value: 0x7f08002f
			public const int txtSeekFontSize = 2131230767;
			
			// aapt resource value: 0x7f080014
			public const int txtvBakhsh = 2131230740;
			
			// aapt resource value: 0x7f08003b
			public const int txtvBakhshMatn = 2131230779;
			
			// aapt resource value: 0x7f08003e
			public const int txtvBakhshRow1 = 2131230782;
			
			// aapt resource value: 0x7f080041
			public const int txtvBakhshRow2 = 2131230785;
			
			// aapt resource value: 0x7f080044
			public const int txtvBakhshRow3 = 2131230788;
			
			// aapt resource value: 0x7f080047
			public const int txtvBakhshRow4 = 2131230791;
			
			// aapt resource value: 0x7f08004a
			public const int txtvBakhshRow5 = 2131230794;
			
			// aapt resource value: 0x7f08004d
			public const int txtvBakhshRow6 = 2131230797;
			
			// aapt resource value: 0x7f080050
			public const int txtvBakhshRow7 = 2131230800;
			
			// aapt resource value: 0x7f08002a
			public const int txtvDarsadkolli = 2131230762;
			
			// aapt resource value: 0x7f080003
			public const int txtvDescription1 = 2131230723;
			
			// aapt resource value: 0x7f080005
			public const int txtvDescription2 = 2131230725;
			
			// aapt resource value: 0x7f080007
			public const int txtvDescription3 = 2131230727;
			
			// aapt resource value: 0x7f080009
			public const int txtvDescription4 = 2131230729;
			
			// aapt resource value: 0x7f08000b
			public const int txtvDescription5 = 2131230731;
			
			// aapt resource value: 0x7f08000d
			public const int txtvDescription6 = 2131230733;
			
			// aapt resource value: 0x7f080064
			public const int txtvId = 2131230820;
			
			// aapt resource value: 0x7f080026
			public const int txtvJavab = 2131230758;
			
			// aapt resource value: 0x7f0800ec
			public const int txtvKarname_DarsadKolli = 2131230956;
			
			// aapt resource value: 0x7f0800ed
			public const int txtvKarname_ModatZaman = 2131230957;
			
			// aapt resource value: 0x7f0800ee
			public const int txtvKarname_TarikhAzmon = 2131230958;
			
			// aapt resource value: 0x7f0800ef
			public const int txtvKarname_TedadFalse = 2131230959;
			
			// aapt resource value: 0x7f0800f0
			public const int txtvKarname_TedadFalseArayeAdabi = 2131230960;
			
			// aapt resource value: 0x7f0800f1
			public const int txtvKarname_TedadFalseEmla = 2131230961;
			
			// aapt resource value: 0x7f0800f2
			public const int txtvKarname_TedadFalseGhaleb = 2131230962;
			
			// aapt resource value: 0x7f0800f3
			public const int txtvKarname_TedadFalseGrammer = 2131230963;
			
			// aapt resource value: 0x7f0800f4
			public const int txtvKarname_TedadFalseManiShr = 2131230964;
			
			// aapt resource value: 0x7f0800f5
			public const int txtvKarname_TedadFalseTarikhAdabyat = 2131230965;
			
			// aapt resource value: 0x7f0800f6
			public const int txtvKarname_TedadSoalat = 2131230966;
			
			// aapt resource value: 0x7f0800f7
			public const int txtvKarname_TedadTrue = 2131230967;
			
			// aapt resource value: 0x7f0800f8
			public const int txtvKarname_TedadTrueArayeAdabi = 2131230968;
			
			// aapt resource value: 0x7f0800f9
			public const int txtvKarname_TedadTrueEmla = 2131230969;
			
			// aapt resource value: 0x7f0800fa
			public const int txtvKarname_TedadTrueGhaleb = 2131230970;
			
			// aapt resource value: 0x7f0800fb
			public const int txtvKarname_TedadTrueGrammer = 2131230971;
			
			// aapt resource value: 0x7f0800fc
			public const int txtvKarname_TedadTrueManiShr = 2131230972;
			
			// aapt resource value: 0x7f0800fd
			public const int txtvKarname_TedadTrueTarikhAdabyat = 2131230973;
			
			// aapt resource value: 0x7f0800fe
			public const int txtvKarname_id = 2131230974;
			
			// aapt resource value: 0x7f08001b
			public const int txtvMatnGozine1 = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int txtvMatnGozine2 = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int txtvMatnGozine3 = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int txtvMatnGozine4 = 2131230750;
			
			// aapt resource value: 0x7f080016
			public const int txtvMatnTedadSoalatInLayoutEntekhab = 2131230742;
			
			// aapt resource value: 0x7f080012
			public const int txtvMavadEmtehani = 2131230738;
			
			// aapt resource value: 0x7f08001f
			public const int txtvPashokhname = 2131230751;
			
			// aapt resource value: 0x7f080025
			public const int txtvPasokhTashrihi = 2131230757;
			
			// aapt resource value: 0x7f080019
			public const int txtvQMatn = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int txtvQNumber = 2131230746;
			
			// aapt resource value: 0x7f080053
			public const int txtvTarikhAzmon = 2131230803;
			
			// aapt resource value: 0x7f080029
			public const int txtvTedadFalse = 2131230761;
			
			// aapt resource value: 0x7f08009b
			public const int txtvTedadFalseAmar = 2131230875;
			
			// aapt resource value: 0x7f080056
			public const int txtvTedadFalseArayeAdabi = 2131230806;
			
			// aapt resource value: 0x7f080069
			public const int txtvTedadFalseAsami = 2131230825;
			
			// aapt resource value: 0x7f08008d
			public const int txtvTedadFalseBorhan = 2131230861;
			
			// aapt resource value: 0x7f080089
			public const int txtvTedadFalseDB = 2131230857;
			
			// aapt resource value: 0x7f080097
			public const int txtvTedadFalseEDini = 2131230871;
			
			// aapt resource value: 0x7f080071
			public const int txtvTedadFalseEO = 2131230833;
			
			// aapt resource value: 0x7f080079
			public const int txtvTedadFalseET = 2131230841;
			
			// aapt resource value: 0x7f080075
			public const int txtvTedadFalseEjtemaei = 2131230837;
			
			// aapt resource value: 0x7f08005b
			public const int txtvTedadFalseEmla = 2131230811;
			
			// aapt resource value: 0x7f080083
			public const int txtvTedadFalseExcel = 2131230851;
			
			// aapt resource value: 0x7f08006b
			public const int txtvTedadFalseFell = 2131230827;
			
			// aapt resource value: 0x7f080061
			public const int txtvTedadFalseGhaleb = 2131230817;
			
			// aapt resource value: 0x7f080077
			public const int txtvTedadFalseGhanon = 2131230839;
			
			// aapt resource value: 0x7f080095
			public const int txtvTedadFalseGhorani = 2131230869;
			
			// aapt resource value: 0x7f08005d
			public const int txtvTedadFalseGrammer = 2131230813;
			
			// aapt resource value: 0x7f080093
			public const int txtvTedadFalseJF = 2131230867;
			
			// aapt resource value: 0x7f08006f
			public const int txtvTedadFalseJomelat = 2131230831;
			
			// aapt resource value: 0x7f080091
			public const int txtvTedadFalseMaad = 2131230865;
			
			// aapt resource value: 0x7f08007d
			public const int txtvTedadFalseMabani = 2131230845;
			
			// aapt resource value: 0x7f08005f
			public const int txtvTedadFalseManiShr = 2131230815;
			
			// aapt resource value: 0x7f080039
			public const int txtvTedadFalseMatn = 2131230777;
			
			// aapt resource value: 0x7f08007f
			public const int txtvTedadFalseOS = 2131230847;
			
			// aapt resource value: 0x7f080085
			public const int txtvTedadFalsePP = 2131230853;
			
			// aapt resource value: 0x7f08003c
			public const int txtvTedadFalseRow1 = 2131230780;
			
			// aapt resource value: 0x7f08003f
			public const int txtvTedadFalseRow2 = 2131230783;
			
			// aapt resource value: 0x7f080042
			public const int txtvTedadFalseRow3 = 2131230786;
			
			// aapt resource value: 0x7f080045
			public const int txtvTedadFalseRow4 = 2131230789;
			
			// aapt resource value: 0x7f080048
			public const int txtvTedadFalseRow5 = 2131230792;
			
			// aapt resource value: 0x7f08004b
			public const int txtvTedadFalseRow6 = 2131230795;
			
			// aapt resource value: 0x7f08004e
			public const int txtvTedadFalseRow7 = 2131230798;
			
			// aapt resource value: 0x7f080099
			public const int txtvTedadFalseRyazi = 2131230873;
			
			// aapt resource value: 0x7f08008f
			public const int txtvTedadFalseSefaat = 2131230863;
			
			// aapt resource value: 0x7f08006d
			public const int txtvTedadFalseSefat = 2131230829;
			
			// aapt resource value: 0x7f08008b
			public const int txtvTedadFalseShenakht = 2131230859;
			
			// aapt resource value: 0x7f08007b
			public const int txtvTedadFalseSiasi = 2131230843;
			
			// aapt resource value: 0x7f080073
			public const int txtvTedadFalseTarikh = 2131230835;
			
			// aapt resource value: 0x7f080059
			public const int txtvTedadFalseTarikhAdabyat = 2131230809;
			
			// aapt resource value: 0x7f080065
			public const int txtvTedadFalseVajegan = 2131230821;
			
			// aapt resource value: 0x7f080087
			public const int txtvTedadFalseWeb = 2131230855;
			
			// aapt resource value: 0x7f080081
			public const int txtvTedadFalseWord = 2131230849;
			
			// aapt resource value: 0x7f080067
			public const int txtvTedadFalseZamanha = 2131230823;
			
			// aapt resource value: 0x7f080055
			public const int txtvTedadSoalat = 2131230805;
			
			// aapt resource value: 0x7f080028
			public const int txtvTedadTrue = 2131230760;
			
			// aapt resource value: 0x7f08009c
			public const int txtvTedadTrueAmar = 2131230876;
			
			// aapt resource value: 0x7f080057
			public const int txtvTedadTrueArayeAdabi = 2131230807;
			
			// aapt resource value: 0x7f08006a
			public const int txtvTedadTrueAsami = 2131230826;
			
			// aapt resource value: 0x7f08008e
			public const int txtvTedadTrueBorhan = 2131230862;
			
			// aapt resource value: 0x7f08008a
			public const int txtvTedadTrueDB = 2131230858;
			
			// aapt resource value: 0x7f080098
			public const int txtvTedadTrueEDini = 2131230872;
			
			// aapt resource value: 0x7f080072
			public const int txtvTedadTrueEO = 2131230834;
			
			// aapt resource value: 0x7f08007a
			public const int txtvTedadTrueET = 2131230842;
			
			// aapt resource value: 0x7f080076
			public const int txtvTedadTrueEjtemaei = 2131230838;
			
			// aapt resource value: 0x7f08005c
			public const int txtvTedadTrueEmla = 2131230812;
			
			// aapt resource value: 0x7f080084
			public const int txtvTedadTrueExcel = 2131230852;
			
			// aapt resource value: 0x7f08006c
			public const int txtvTedadTrueFell = 2131230828;
			
			// aapt resource value: 0x7f080062
			public const int txtvTedadTrueGhaleb = 2131230818;
			
			// aapt resource value: 0x7f080078
			public const int txtvTedadTrueGhanon = 2131230840;
			
			// aapt resource value: 0x7f080096
			public const int txtvTedadTrueGhorani = 2131230870;
			
			// aapt resource value: 0x7f08005e
			public const int txtvTedadTrueGrammer = 2131230814;
			
			// aapt resource value: 0x7f080094
			public const int txtvTedadTrueJF = 2131230868;
			
			// aapt resource value: 0x7f080070
			public const int txtvTedadTrueJomelat = 2131230832;
			
			// aapt resource value: 0x7f080092
			public const int txtvTedadTrueMaad = 2131230866;
			
			// aapt resource value: 0x7f08007e
			public const int txtvTedadTrueMabani = 2131230846;
			
			// aapt resource value: 0x7f080060
			public const int txtvTedadTrueManiShr = 2131230816;
			
			// aapt resource value: 0x7f08003a
			public const int txtvTedadTrueMatn = 2131230778;
			
			// aapt resource value: 0x7f080080
			public const int txtvTedadTrueOS = 2131230848;
			
			// aapt resource value: 0x7f080086
			public const int txtvTedadTruePP = 2131230854;
			
			// aapt resource value: 0x7f08003d
			public const int txtvTedadTrueRow1 = 2131230781;
			
			// aapt resource value: 0x7f080040
			public const int txtvTedadTrueRow2 = 2131230784;
			
			// aapt resource value: 0x7f080043
			public const int txtvTedadTrueRow3 = 2131230787;
			
			// aapt resource value: 0x7f080046
			public const int txtvTedadTrueRow4 = 2131230790;
			
			// aapt resource value: 0x7f080049
			public const int txtvTedadTrueRow5 = 2131230793;
			
			// aapt resource value: 0x7f08004c
			public const int txtvTedadTrueRow6 = 2131230796;
			
			// aapt resource value: 0x7f08004f
			public const int txtvTedadTrueRow7 = 2131230799;
			
			// aapt resource value: 0x7f08009a
			public const int txtvTedadTrueRyazi = 2131230874;
			
			// aapt resource value: 0x7f080090
			public const int txtvTedadTrueSefaat = 2131230864;
			
			// aapt resource value: 0x7f08006e
			public const int txtvTedadTrueSefat = 2131230830;
			
			// aapt resource value: 0x7f08008c
			public const int txtvTedadTrueShenakht = 2131230860;
			
			// aapt resource value: 0x7f08007c
			public const int txtvTedadTrueSiasi = 2131230844;
			
			// aapt resource value: 0x7f080074
			public const int txtvTedadTrueTarikh = 2131230836;
			
			// aapt resource value: 0x7f08005a
			public const int txtvTedadTrueTarikhAdabyat = 2131230810;
			
			// aapt resource value: 0x7f080066
			public const int txtvTedadTrueVajegan = 2131230822;
			
			// aapt resource value: 0x7f080088
			public const int txtvTedadTrueWeb = 2131230856;
			
			// aapt resource value: 0x7f080082
			public const int txtvTedadTrueWord = 2131230850;
			
			// aapt resource value: 0x7f080068
			public const int txtvTedadTrueZamanha = 2131230824;
			
			// aapt resource value: 0x7f080036
			public const int txtvTitelKarnameh = 2131230774;
			
			// aapt resource value: 0x7f080054
			public const int txtvZaman = 2131230804;
			
			// aapt resource value: 0x7f080051
			public const int txtvZamanSeparyShode = 2131230801;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f03000f
			public const int activity_main = 2130903055;
			
			// aapt resource value: 0x7f030000
			public const int layAboutUs = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int layAmozesh = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int layAzmonBakhshBakhsh = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int layKarnamehAdabyat = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int layKarnameKolli = 2130903044;
			
			// aapt resource value: 0x7f030010
			public const int Layout1 = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int Layout_aboutus = 2130903057;
			
			// aapt resource value: 0x7f030005
			public const int layRowKarnameh = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int layRowKarnamehEnglish = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int layRowKarnamehEO = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int layRowKarnamehHosh = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int layRowKarnamehIT = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int layRowKarnamehMaaref = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int layRowKarnamehRyazi = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int laySingleRowAzmon = 2130903052;
			
			// aapt resource value: 0x7f030012
			public const int listviewKarname = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int ListViewKarnameh_English = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int ListViewKarnameh_EO = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int ListViewKarnameh_Hoosh = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int ListViewKarnameh_IT = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int ListViewKarnameh_Maaref = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int ListViewKarnameh_Riaziat = 2130903064;
			
			// aapt resource value: 0x7f03000d
			public const int Main = 2130903053;
			
			// aapt resource value: 0x7f030019
			public const int ScreenAmozesh = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int ShowKarnameh = 2130903066;
			
			// aapt resource value: 0x7f03000e
			public const int TabLayout = 2130903054;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f070000
			public const int xmlMenu1 = 2131165184;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f050002
			public const int ApplicationName = 2131034114;
			
			// aapt resource value: 0x7f050001
			public const int Hello = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int library_name = 2131034112;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f060000
			public const int btnStyleGenoa = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int btnStyleOrange = 2131099649;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
