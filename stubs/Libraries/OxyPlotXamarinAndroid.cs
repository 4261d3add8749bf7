// Stand-in of OxyPlot.Xamarin.Android: the PlotView that shows a PlotModel (no drawing here).
using Android.Content;
using Android.Util;
using OxyPlot;

namespace OxyPlot.XamarinAndroid
{
	public class PlotView : global::Android.Views.View
	{
		PlotModel model;

		public PlotView (Context context) : base (context) { }
		public PlotView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		/// <summary>The model shown; setting it updates the model's axes and series as a redraw would.</summary>
		public PlotModel Model {
			get => model;
			set {
				model = value;
				((IPlotModel) value)?.Update (true);
			}
		}

		public bool IsScrollContainer { get; private set; }

		public void SetScrollContainer (bool isScrollContainer) => IsScrollContainer = isScrollContainer;
	}
}

namespace OxyPlot.Xamarin.Android
{
	/// <summary>Marks the namespace of the older OxyPlot Android package, which the app imports.</summary>
	public static class PackageMarker { }
}
