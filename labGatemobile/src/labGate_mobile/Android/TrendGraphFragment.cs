using System;
using System.Collections.Generic;
using Android.Widget;
using fenlaNex.Core.Api.V2.Response;
using OxyPlot.XamarinAndroid;
using fenlaNex.Core;
using Android.Views;
using Android.Content.Res;
using Android.App;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Components;
using labGate_mobile.Core.Models;

namespace labGate_mobile.Android
{
    
    /// <summary>
    /// Fragment class for displaying the trend graph of parameter values
    /// </summary>
    public class TrendGraphFragment : Fragment
    {
        private View rootView; 
        private Activity activity;
        
        private PatientData patient;
        private IList<GetValueTrendResponse> points;
        private TrendGraphModel model;

        private PlotView plot;

        private TextView leftLabel;
        private string patientData = "";
        private TextView leftData;

        private TextView rightLabel;
        private string patientBirthDate = "";
        private TextView rightData;
        private EventHandler backStackChangedHandler;
        

        /// <summary>
        /// Create a new TrendGraphFragment
        /// </summary>
        public override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Both arguments must be set by whoever creates this fragment; a missing key gives no
            // patient or points to work with here.
            this.patient = Tools.ConvertJsonToObject<PatientData>(Arguments.GetString("patientJson"));
            this.points = Tools.ConvertJsonToObject<List<GetValueTrendResponse>>(Arguments.GetString("pointsJson"));

            
            // -------- set Action bar title ---------
            activity = this.Activity;
            // The title is set on every back stack change rather than once, so it comes back when
            // the user returns to this fragment from one pushed on top of it. The handler is
            // detached in OnDestroy.
            backStackChangedHandler = (sender, e) =>
            {
                // Only applies when the fragment was added with this exact tag; under any other
                // tag the title is left alone.
                if (this.Tag == "TrendGraphFragment")
                    activity.Title = Resources.GetString(Resource.String.process); 
            };
            activity.FragmentManager.BackStackChanged += backStackChangedHandler;

            // gender symbol
            patientData = patient.Gender == Gender.Male ? "♂ " : patient.Gender == Gender.Female ? "♀ " : "";

            // Name
            // [Lastname],
            patientData += !string.IsNullOrWhiteSpace(patient.Lastname) ? patient.Lastname + ", " : "";
            // [Firstname]
            patientData += !string.IsNullOrWhiteSpace(patient.Firstname) ? patient.Firstname : "";

            // bday + age
            if (patient.DateOfBirth != (DateZero)null)
            {
                // The year parts are subtracted, less one before this year's birthday.
                int age = patient.DateOfBirth.Date.AgeToday();
                // dd.mm.yyyy, (age)
                patientBirthDate = patientBirthDate + @"" + string.Format("{0:d}", patient.DateOfBirth);
                // The result reads like "12.03.1980, (45)" with the date in the current culture's
                // short format; it stays empty when there is no birth date.
                patientBirthDate = patientBirthDate + ", (" + age + ")";
            }
        }

        /// <summary>
        /// inflate the layout
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager attaches the returned view to the
            // container itself.
            rootView = inflater.Inflate(Resource.Layout.TrendGraph, container, false);

            // patient data and birth date fields
            leftLabel = rootView.FindViewById<TextView>(Resource.Id.tvLeftLabel);
            leftData = rootView.FindViewById<TextView>(Resource.Id.tvLeftData);
            rightLabel = rootView.FindViewById<TextView>(Resource.Id.tvRightLabel);
            rightData = rootView.FindViewById<TextView>(Resource.Id.tvRightData);
            leftLabel.Text = Resources.GetString(Resource.String.patient_data);
            leftData.Text = patientData;
            rightLabel.Text = Resources.GetString(Resource.String.dateOfBirth);
            rightData.Text = patientBirthDate;

            plot = rootView.FindViewById<PlotView>(Resource.Id.viewSmallTrendGraph);
            // The model is built from the points parsed in OnCreate, so OnCreate must run before
            // the view is created.
            model = new TrendGraphModel(points, true);
            plot.Model = model;
                                    
            return rootView;
        }

        public override void OnDestroy()
        {
            if (backStackChangedHandler != null)
            {
                activity.FragmentManager.BackStackChanged -= backStackChangedHandler;
                backStackChangedHandler = null;
            }
            base.OnDestroy();
        }
    }

}
