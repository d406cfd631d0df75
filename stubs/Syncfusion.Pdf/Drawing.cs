// Stands in for the Syncfusion PDF library (Syncfusion.Xamarin.Pdf): the drawing value types it uses.
namespace Syncfusion.Drawing
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(int a, int r, int g, int b) =>
            new Color { A = (byte)a, R = (byte)r, G = (byte)g, B = (byte)b };
    }

    public struct PointF
    {
        public float X, Y;

        public PointF(float x, float y) { X = x; Y = y; }
    }

    public struct SizeF
    {
        public float Width, Height;

        public SizeF(float width, float height) { Width = width; Height = height; }
    }

    public struct RectangleF
    {
        public float X, Y, Width, Height;

        public RectangleF(float x, float y, float width, float height) { X = x; Y = y; Width = width; Height = height; }

        public float Bottom => Y + Height;
        public PointF Location => new PointF(X, Y);
    }
}
