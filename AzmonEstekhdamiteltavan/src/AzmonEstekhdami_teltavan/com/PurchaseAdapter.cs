/*
 * Shows the ProductId of each Purchase in a list, using the platform's one-line text layout.
 * Count, the indexer and GetView all read the list passed to the constructor.
 */
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Views;
using Xamarin.InAppBilling;

namespace AzmonEstekhdami_teltavan.com
{
    /// <summary>
    /// A basic adapter to display product IDs in a list.
    /// </summary>
    public class PurchaseAdapter :
        BaseAdapter<Purchase>
    {
        /// <summary>
        /// _context supplies the LayoutInflater; _purchases is the caller's list, read in place.
        /// </summary>
        Activity _context;
        IList<Purchase> _purchases;

        public PurchaseAdapter(Activity context, IList<Purchase> purchases)
        {
            _context = context;
            _purchases = purchases;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override Purchase this[int position]
        {
            get
            {
                return _purchases[position];
            }
        }

        /// <summary>
        /// Returns that same list object, so changes made through it show up in Count and GetView.
        /// </summary>
        public IList<Purchase> Items
        {
            get { return _purchases; }
        }

        public override int Count
        {
            get
            {
                return _purchases.Count;
            }
        }
        
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;

            if (view == null)
            {
                // A view is inflated only when none is offered for reuse.
                view = _context.LayoutInflater.Inflate(
                    Android.Resource.Layout.SimpleListItem1, null);
            }

            // Text1 is the TextView inside SimpleListItem1; only ProductId is shown.
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text =
                _purchases[position].ProductId;

            return view;
        }
    }
}
