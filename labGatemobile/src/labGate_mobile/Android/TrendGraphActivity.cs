/*
 * Shows a patient header and a small trend graph built from two JSON extras, patientJson and
 * pointsJson. OnCreate hands the TrendGraph layout to SetActionBarButton and then calls
 * InitializeFirst. InitializeFirst deserializes both extras and fills the four header TextViews
 * with gender symbol, name, date of birth and age. It then binds a TrendGraphModel built from the
 * points to the PlotView.
 */
using System;

using Android.OS;

using fenlaNex.Core;
using labGate_mobile.Core.Models;
using fenlaNex.Core.Api.V2.Response;
using Android.Widget;
using OxyPlot;
using OxyPlot.XamarinAndroid;
using Android.App;

namespace labGate_mobile.Android
{
	[Activity(Label = "@string/process", Theme = "@style/AppTheme")]
	public class TrendGraphActivity : MenueActivity
	{
		private PatientData patient;
		private System.Collections.Generic.IList<GetValueTrendResponse> points;
		private TrendGraphModel model;
		private PlotView plot;

		void InitializeFirst()
		{
			//deserialize passed argument
			patient = Tools.ConvertJsonToObject<PatientData>(Intent.GetStringExtra("patientJson")) as PatientData;
			points = Tools.ConvertJsonToObject<System.Collections.Generic.List<GetValueTrendResponse>>(Intent.GetStringExtra("pointsJson")) as System.Collections.Generic.List<GetValueTrendResponse>;

			{
				TextView tvLeftLabel = FindViewById<TextView>(Resource.Id.tvLeftLabel);
                TextView tvLeftData = FindViewById<TextView>(Resource.Id.tvLeftData);
                TextView tvRightLabel = FindViewById<TextView>(Resource.Id.tvRightLabel);
                TextView tvRightData = FindViewById<TextView>(Resource.Id.tvRightData);

				// A gender symbol comes first only for Male or Female, and other values leave it
				// empty. The name follows as "Lastname, Firstname" with blank parts skipped, so a
				// lastname alone gives "Lastname, ".
				string GenderText = "";
				if(patient.Gender == fenlaNex.Core.Api.V2.Common.Gender.Male)
				{
					GenderText = "♂ ";
				}
				else if(patient.Gender == fenlaNex.Core.Api.V2.Common.Gender.Female)
				{
					GenderText = "♀ ";
				}

				GenderText += !string.IsNullOrWhiteSpace(patient.Lastname)? patient.Lastname + ", " : "";
				GenderText += !string.IsNullOrWhiteSpace(patient.Firstname) ? patient.Firstname : "";

				string ageSex = "";
				if(patient.DateOfBirth != null)
				{
					// Age is the difference of calendar years, less one before this year's birthday,
					// so someone born in December 1980 shows 43 in 2024 until their birthday.
					int Age = patient.DateOfBirth.Date.AgeToday();
					// The {0:d} format is the current culture's short date pattern, so the
					// right-hand text reads as that date followed by ", (age)".
					ageSex += String.Format("{0:d}",patient.DateOfBirth);
					ageSex += ", ("+ Age.ToString() +")";
				}

				tvLeftLabel.Text = this.Resources.GetString(Resource.String.patient_data);
				tvLeftData.Text = GenderText;
				tvRightLabel.Text = this.Resources.GetString(Resource.String.dateOfBirth);
				tvRightData.Text = ageSex;
			}

			//setup smallTrend graph
			{
				plot = FindViewById<PlotView>(Resource.Id.viewSmallTrendGraph);
				//setup points
				model = new TrendGraphModel(points, true);
				plot.Model = model;
			}
		}



		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
            SetActionBarButton(Resource.Layout.TrendGraph);

			// InitializeFirst finds the header TextViews and viewSmallTrendGraph by id, so they
			// must already exist in the content view when it runs.
			InitializeFirst();

		}
	}
}
