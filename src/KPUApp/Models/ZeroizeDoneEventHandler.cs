namespace KPUApp.Models
{
    /// <summary>
    /// Callback signature for a zeroize-done event, receiving its event arguments.
    /// </summary>
    public delegate void ZeroizeDoneEventHandler(ZeroizeDoneEventArgs e);
}
