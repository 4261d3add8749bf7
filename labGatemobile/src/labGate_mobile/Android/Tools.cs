/*
 * Static helpers for the Android app: designDate gives a fixed text, and the JSON conversion and
 * phone-link helpers hand their argument unchanged to the methods of the same name in
 * fenlaNex.Core.Tools and return their result.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;
using System;
using Android.Util;
using Microsoft.CSharp;
using Android.Views.Animations;
using Android.OS;

namespace labGate_mobile.Android
{
    static class Tools
    {
        /// <summary>
        /// The date argument is not read, so every call gives the same fixed text.
        /// </summary>
        public static String designDate(DateTime date)
        {
            return "Es geht";
        }

        public static T ConvertJsonToObject<T>(string json) => fenlaNex.Core.Tools.ConvertJsonToObject<T>(json);
        public static string ConvertObjectToJson(object value) => fenlaNex.Core.Tools.ConvertObjectToJson(value);
        public static string CreatePhoneLink(string phone) => fenlaNex.Core.Tools.CreatePhoneLink(phone);

    }


}
