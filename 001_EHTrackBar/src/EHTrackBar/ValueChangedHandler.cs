namespace EHTrackBar
{
    /// <summary>
    /// Delegate of the ValueChanged event; value is the track bar's new value.
    /// </summary>
    public delegate void ValueChangedHandler(object sender, float value);
}
