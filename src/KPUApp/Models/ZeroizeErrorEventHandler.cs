namespace KPUApp.Models
{
    /// <summary>
    /// Callback signature for a zeroize error event, receiving its event arguments.
    /// </summary>
    public delegate void ZeroizeErrorEventHandler(ZeroizeErrorEventArgs e);
}
