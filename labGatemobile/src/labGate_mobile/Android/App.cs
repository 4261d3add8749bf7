/*
 * Holds static state shared across the Android app: the core framework client, the mobile API
 * extension, the font manager, the documents path and the list of PDF file names. pdfBefundTxt is
 * computed once during type initialization from the MyDocuments folder; the other fields start
 * unset until assigned elsewhere.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;
using Telvenor.Core.Logging;
using fenlaNex.Core.Api;
using fenlaNex.Core.Components;
using fenlaNex.Core.Service.V1.Result;
using fenlaNex.Core.Rest;
using Android.Preferences;


namespace labGate_mobile.Android
{
    public static class App
    {
        public static ICoreFramework WebCore;
        public static fenlaNex.Mobile.Api.MobileApiExtendsion MobileApiExtendsion;
        public static FontManagerAndroid FontManager;

        public static String DOCUMENTS_PATH;

        public static List<String> listPdfFiles = new List<String>();
        public static string pdfBefundTxt = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "PdfBefundList.txt");
    }
}
