// Stand-in of the Android platform: dialogs (Android.App.Dialog, AlertDialog + Builder, dialog click args) and Android.Widget.Toast.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Content
{
    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class DialogMultiChoiceClickEventArgs : DialogClickEventArgs
    {
        public DialogMultiChoiceClickEventArgs(int which, bool isChecked) : base(which) { IsChecked = isChecked; }
        public bool IsChecked { get; }
    }
}

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; }
        public Context Context { get; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;

        public void SetCancelable(bool flag) { Cancelable = flag; }
        public void Show() { IsShowing = true; Phone.ShowDialog(this); }
        public void Dismiss() { IsShowing = false; Phone.HideDialog(this); }
        /// <summary>
        /// Cancel does nothing here while Cancelable is false, unlike Android, where cancel()
        /// always dismisses the dialog and the flag only decides whether the back key or an outside
        /// touch can cancel it.
        /// </summary>
        public void Cancel() { if (Cancelable) Dismiss(); }
    }

    /// <summary>A dialog with title, message, items and up to three buttons; the Device presses them with PressButton / PressItem.</summary>
    public class AlertDialog : Dialog
    {
        readonly Dictionary<DialogButtonType, (string text, EventHandler<DialogClickEventArgs> handler)> buttons = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();
        EventHandler<DialogMultiChoiceClickEventArgs> multiChoiceHandler;

        internal AlertDialog(Context context) : base(context) { }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public string[] Items { get; private set; }
        /// <summary>The check marks of multi-choice items, null for other dialogs.</summary>
        public bool[] CheckedItems { get; private set; }
        /// <summary>The buttons shown, by type, with their text.</summary>
        public IReadOnlyDictionary<DialogButtonType, string> Buttons => buttons.ToDictionary(b => b.Key, b => b.Value.text);

        public void SetTitle(string title) { Title = title; }
        public void SetMessage(string message) { Message = message; }
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => buttons[DialogButtonType.Positive] = (text, handler);

        /// <summary>The user taps a button, named by type (positive/negative/neutral) or text; false when there is none such.</summary>
        public bool PressButton(string button)
        {
            var match = buttons.Where(b => string.Equals(b.Key.ToString(), button, StringComparison.OrdinalIgnoreCase) || string.Equals(b.Value.text, button, StringComparison.OrdinalIgnoreCase)).ToList();
            if (match.Count == 0) return false;
            Dismiss();
            match[0].Value.handler?.Invoke(this, new DialogClickEventArgs((int)match[0].Key));
            return true;
        }

        /// <summary>The user taps multi-choice item n: it toggles its check.</summary>
        public bool PressItem(int n)
        {
            if (Items == null || n < 0 || n >= Items.Length) return false;
            CheckedItems[n] = !CheckedItems[n];
            multiChoiceHandler?.Invoke(this, new DialogMultiChoiceClickEventArgs(n, CheckedItems[n]));
            return true;
        }

        public class Builder
        {
            readonly Context context;
            readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>>();

            public Builder(Context context) { this.context = context; }
            /// <summary>
            /// The theme resource is ignored in this stub, whereas Android styles the built dialog
            /// with it.
            /// </summary>
            public Builder(Context context, int themeResId) { this.context = context; }

            string Text(int resId) => context.Resources.GetString(resId);
            Builder Step(Action<AlertDialog> step) { steps.Add(step); return this; }

            public Builder SetTitle(string title) => Step(d => d.Title = title);
            public Builder SetTitle(int titleId) => SetTitle(Text(titleId));
            public Builder SetMessage(string message) => Step(d => d.Message = message);
            public Builder SetMessage(int messageId) => SetMessage(Text(messageId));
            public Builder SetCancelable(bool cancelable) => Step(d => d.SetCancelable(cancelable));
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.buttons[DialogButtonType.Positive] = (text, handler));
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(Text(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.buttons[DialogButtonType.Negative] = (text, handler));
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(Text(textId), handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.buttons[DialogButtonType.Neutral] = (text, handler));
            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton(Text(textId), handler);
            public Builder SetMultiChoiceItems(string[] items, bool[] checkedItems, EventHandler<DialogMultiChoiceClickEventArgs> handler)
                => Step(d => { d.Items = items; d.CheckedItems = checkedItems ?? new bool[items.Length]; d.multiChoiceHandler = handler; });

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context);
                foreach (var step in steps) step(dialog);
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }

        /// <summary>
        /// The context and duration are ignored here; Android uses the duration to decide how long
        /// the toast stays on screen, while this stub only records the text when Show is called.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId));

        /// <summary>Appends the text to Phone.Toasts.</summary>
        public void Show() => Phone.Toast(text);
    }
}
