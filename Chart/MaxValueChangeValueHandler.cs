/*
 * Signature for handlers receiving ChartEventArgs with two maximum values.
 */
namespace Chart
{
    public delegate void MaxValueChangeValueHandler(object sender, ChartEventArgs e);
}
