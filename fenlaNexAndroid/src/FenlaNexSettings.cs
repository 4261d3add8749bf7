/*
 * Supplies fixed configuration to the shared Android code through the IAndroidSettings interface.
 * A single DevelopmentMode value drives a switch in each mode-dependent property, choosing the
 * webservice address, push application id, Google project number and displayed app name. The
 * privacy link and company name ignore the mode. Nothing is stored, so each getter recomputes its
 * result on every read.
 */
using System;
using fenlaNex.Core;
using labGate_mobile.Android;
using fenlaNex.Mobile;

namespace fenlaNex.Android
{
    /// <summary>
    /// Every switch below reads the DevelopmentMode property, so changing its returned value moves
    /// the URL, push id and app name to another environment together.
    /// </summary>
    public class FenlaNexSettings : labGate_mobile.Android.IAndroidSettings
    {
        /// <summary>
        /// Mode in which the app is running
        /// </summary>
        public DevelopmentMode DevelopmentMode { get { return Core.DevelopmentMode.PROD; } }

        /// <summary>
        /// Url of the webservice
        /// </summary>
        public string WebserviceUrl
        {
            get
            {
                // Picks the base address for the chosen mode, for example PROD yields the results
                // host.
                switch (DevelopmentMode)
                {
                    case Core.DevelopmentMode.PROD: return "https://results.lab-portal.example";
                    case Core.DevelopmentMode.STA: return "https://staging.lab-portal.example";
                    case Core.DevelopmentMode.DEV: return "https://dev.lab-portal.example";
                    // Reached only if DevelopmentMode holds a value outside the three named
                    // members, such as a cast integer or a later-added member.
                    default: throw new ArgumentException($"DevelopmentMode unknown value: {DevelopmentMode.ToString()}");
                }
            }
        }

        public string PushApplicationId
        {
            get
            {
                switch (DevelopmentMode)
                {
                    case Core.DevelopmentMode.PROD: return "PUSH_APP_ID_PROD";
                    case Core.DevelopmentMode.STA: return "PUSH_APP_ID_STA";
                    case Core.DevelopmentMode.DEV: return "PUSH_APP_ID_PROD";
                    default: throw new ArgumentException($"DevelopmentMode unknown value: {DevelopmentMode.ToString()}");
                }
            }
        }

        public string GoogleProjectNumber
        {
            get
            {
                // All three modes return the same string here, so this value does not vary by
                // environment.
                switch (DevelopmentMode)
                {
                    case Core.DevelopmentMode.PROD: return "GOOGLE_PROJECT_NUMBER";
                    case Core.DevelopmentMode.STA: return "GOOGLE_PROJECT_NUMBER";
                    case Core.DevelopmentMode.DEV: return "GOOGLE_PROJECT_NUMBER";
                    default: throw new ArgumentException($"DevelopmentMode unknown value: {DevelopmentMode.ToString()}");
                }
            }
        }

        public string AppName
        {
            get
            {
                switch (DevelopmentMode)
                {
                    // STA and DEV builds add a suffix to the name so they can be told apart from
                    // the production app.
                    case Core.DevelopmentMode.PROD: return "Sample Lab";
                    case Core.DevelopmentMode.STA: return "Sample Lab - STA";
                    case Core.DevelopmentMode.DEV: return "Sample Lab - DEV";
                    default: throw new ArgumentException($"DevelopmentMode unknown value: {DevelopmentMode.ToString()}");
                }
            }
        }

        /// <summary>
        /// Mode-independent, like CompanyName below.
        /// </summary>
        public string SecurityPolicyLink { get { return "https://www.sample-lab.example/privacy/"; } }
        public string CompanyName { get { return "Sample Lab Diagnostics Center"; } }
    }
}
