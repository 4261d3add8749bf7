/*
 * Declares a handler delegate for reaching the bottom and an enum of section kinds.
 */
using System;

using Android.Views;
using Android.Widget;

namespace labGate_mobile.Android
{
    /// <summary>
    /// Has the same signature as the standard EventHandler.
    /// </summary>
    public delegate void BottomReachedEventHandler(object sender, EventArgs e);
    /// <summary>
    /// Der Dateityp der jeweiligen Section
    /// </summary>
    public enum SectionType
    {
        Name,
        AnalytName,
        Value,
        Range,
        Comment,
        Patient,
        Material,
        Result,
        Diagnosis,
        Button,
        Document,
        elvDetails
    }
}
