/*
 * Builds the app's modal dialogs from static helpers: messages, yes/no choices, item lists, a text
 * editor and chained date and time pickers. Each reports the user's answer through a callback
 * instead of a return value. Every helper creates and shows its dialog at once, so callers pass a
 * context and react in the callback. DialogListViewItem and DialogListViewAdapter describe and
 * render richer list rows, hiding any field that is empty, while ShowListViewDialog itself uses a
 * plain ArrayAdapter of strings.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace IXTALOR.Droid.Services
{
    public class DialogService
    {
        public static void ShowMessage(Context context, string title, string message, Action callback = null)
        {
            // The dialog cannot be dismissed by back or outside taps, so OK is the only way out;
            // the callback is optional and runs after OK.
            var builder = new AlertDialog.Builder(context)
                .SetTitle(title)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton("OK", delegate

                {
                    if (callback != null) callback();
                });

            var alert = builder.Create();
            alert.Show();
        }

        public static void ShowYesNoChoice(Context context, string title, string message, Action callback,
            Action callbackNo = null)
        {
            // Yes always invokes callback, so it must not be null, while No runs callbackNo only
            // when one is given.
            var builder = new AlertDialog.Builder(context)
                .SetTitle(title)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton("Yes", delegate { callback(); })
                .SetNegativeButton("No", delegate
                {
                    if (callbackNo != null) callbackNo();
                });

            var alert = builder.Create();
            alert.Show();
        }

        public static void ShowChoiceDialog(Context context, string title, string[] items, Action<int> callback)
        {
            // e.Which is the index of the tapped item in items and is passed straight to callback.
            var builder = new AlertDialog.Builder(context)
                .SetTitle(title)
                .SetItems(items, (sender, e) => { callback(e.Which); })
                .SetPositiveButton("Close", delegate
                {
                    // Nothing to do.
                });

            var alert = builder.Create();
            alert.Show();
        }

        public static void ShowListViewDialog(AndroidX.AppCompat.App.AppCompatActivity context,
            string title,
            string message,
            string[] items, Action<int> callback)
        {
            var inflater = context.LayoutInflater;

            // Inflated without a parent because the dialog supplies its own container through
            // SetView.
            var view = inflater.Inflate(Resource.Layout.alert_listview, null);
            var builder = new AlertDialog.Builder(context)
                .SetTitle(title)
                .SetMessage(message)
                .SetView(view)
                .SetPositiveButton("Close", delegate
                {
                    // Nothing to do.
                });

            // The dialog is created before the list handler is attached, so the handler can
            // dismiss it after a tap.
            var dialog = builder.Create();

            var listView = view.FindViewById<ListView>(Resource.Id.listView);

            var adapter = new ArrayAdapter(context, Resource.Layout.support_simple_spinner_dropdown_item, items);
            listView.Adapter = adapter;

            listView.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs e)
            {
                // Position is the row index in items, so tapping the first row passes 0; the
                // dialog closes after the callback returns.
                callback(e.Position);

                dialog.Dismiss();
            };

            dialog.Show();
        }

        public static void ShowEditTextDialog(AppCompatActivity context,
            string title,
            string content,
            Action<string> callback)
        {
            var inflater = context.LayoutInflater;
            var view = inflater.Inflate(Resource.Layout.alert_edit_text, null);

            var editText = view.FindViewById<EditText>(Resource.Id.edit_text);
            editText.Text = content;

            // The callback gets the edited text only on Save, and Cancel closes the dialog and
            // discards the changes.
            var builder = new AlertDialog.Builder(context)
                .SetTitle(title)
                .SetView(view)
                .SetPositiveButton("Save", delegate { callback(editText.Text); })
                .SetNegativeButton("Cancel", delegate
                {
                    // Nothing to do
                });

            var dialog = builder.Create();
            dialog.Show();
        }

        public static void ShowDatePickerDialog(Context context, DateTime selectedDate, Action<DateTime> callback,
            bool showTimePicker = true)
        {
            // Android months start at 0, so the month is passed as Month - 1, turning 3 into 2.
            // With showTimePicker the chosen date flows into the time picker and callback fires
            // once, after the time is set; otherwise it fires with the date alone.
            var dialog = new DatePickerDialog(context, delegate(object sender, DatePickerDialog.DateSetEventArgs e)
            {
                if (showTimePicker)
                    ShowTimePickerDialog(context, e.Date, callback);
                else
                    callback(e.Date);
            }, selectedDate.Year, selectedDate.Month - 1, selectedDate.Day);

            dialog.Show();
        }

        public static void ShowTimePickerDialog(Context context, DateTime selectedDate, Action<DateTime> callback)
        {
            var dialog = new TimePickerDialog(context, delegate(object sender, TimePickerDialog.TimeSetEventArgs e)
            {
                // Resets to midnight of the chosen day before adding the picked time, so seconds
                // are dropped: a day at 14:37:20 with 9:05 picked becomes 09:05:00 on that day.
                selectedDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                selectedDate = selectedDate.AddHours(e.HourOfDay);
                selectedDate = selectedDate.AddMinutes(e.Minute);

                callback(selectedDate);
            }, selectedDate.Hour, selectedDate.Minute, true);
            dialog.Show();
        }
    }

    /// <summary>
    /// Row data for DialogListViewAdapter, where Title, Subtitle, Description and Icon are each
    /// hidden when null or empty.
    /// </summary>
    public class DialogListViewItem
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string Icon { get; set; }
        public string Description { get; set; }
    }

    public class DialogListViewAdapter : BaseAdapter<DialogListViewItem>
    {
        private List<DialogListViewItem> _menuItems;
        private AppCompatActivity _activity;

        public DialogListViewAdapter(AppCompatActivity activity, List<DialogListViewItem> menuItems)
        {
            _menuItems = menuItems;
            _activity = activity;
        }

        /// <summary>
        /// Replaces the backing list and tells the bound list view to redraw from it.
        /// </summary>
        public void UpdateData(List<DialogListViewItem> menuItems)
        {
            _menuItems = menuItems;
            NotifyDataSetChanged();
        }

        public override long GetItemId(int position)
        {
            // Row ids are just positions, so they change whenever the list changes.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView; // re-use an existing view, if one is available
            var item = this[position];

            if (view == null) // otherwise create a new one
                view = _activity.LayoutInflater.Inflate(Resource.Layout.alert_listview_row, null);

            var textViewTitle = view.FindViewById<TextView>(Resource.Id.item_title);
            var textViewSubtitle = view.FindViewById<TextView>(Resource.Id.item_subtitle);
            var textViewDescription = view.FindViewById<TextView>(Resource.Id.item_description);
            var imageViewIcon = view.FindViewById<ImageView>(Resource.Id.item_icon);

            // Visibility is set in both branches because a recycled row may still carry state from
            // a previous item.
            if (!string.IsNullOrEmpty(item.Title))
            {
                textViewTitle.Text = item.Title;
                textViewTitle.Visibility = ViewStates.Visible;
            }
            else
            {
                textViewTitle.Visibility = ViewStates.Gone;
            }

            if (!string.IsNullOrEmpty(item.Subtitle))
            {
                textViewSubtitle.Text = item.Subtitle;
                textViewSubtitle.Visibility = ViewStates.Visible;
            }
            else
            {
                textViewSubtitle.Visibility = ViewStates.Gone;
            }

            if (!string.IsNullOrEmpty(item.Description))
            {
                textViewDescription.Text = item.Description;
                textViewDescription.Visibility = ViewStates.Visible;
            }
            else
            {
                textViewDescription.Visibility = ViewStates.Gone;
            }

            if (!string.IsNullOrEmpty(item.Icon))
            {
                // Icon is a drawable resource name looked up in the app package when the row is
                // bound; an Icon of ic_note_add loads that drawable.
                var drawable = _activity.Resources.GetDrawable(_activity.Resources.GetIdentifier(item.Icon, "drawable",
                    AppDelegate.instance.ApplicationContext.PackageName));
                imageViewIcon.SetImageDrawable(drawable);
                imageViewIcon.Visibility = ViewStates.Visible;
            }
            else
            {
                imageViewIcon.Visibility = ViewStates.Gone;
            }

            return view;
        }

        public override int Count
        {
            // Count and the indexer read the current list, so they follow any list set by
            // UpdateData.
            get { return _menuItems.Count; }
        }

        public override DialogListViewItem this[int index]
        {
            get { return _menuItems[index]; }
        }
    }
}
