using System;
using System.Linq;
using System.Windows.Forms;
using ValdeLio;

namespace CanvasExample
{
    /// <summary>
    /// Hosts a ClCanvas with its zoom tool beside it: opens the drawing named on the command line,
    /// or a new one, zooms to its extents, and shows what the canvas tells its host in the status
    /// line and on the console.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var form = new Form { Text = "ClCanvas example", Width = 900, Height = 600 };
            var canvas = new ClCanvas { Dock = DockStyle.Fill };
            var status = new Label { Dock = DockStyle.Bottom, Height = 24 };
            form.Controls.Add(canvas);
            ClZoomTool zoomTool = canvas.CreateZoomTool();
            zoomTool.Dock = DockStyle.Right;
            zoomTool.Width = 200;
            form.Controls.Add(zoomTool);
            form.Controls.Add(status);

            Action<string> show = text =>
            {
                status.Text = text;
                Console.WriteLine(text);
            };
            canvas.Message += (s, e) => show(e.message);
            canvas.Console += (s, e) => show(e.message);
            zoomTool.Message += (s, e) => show(e.message);
            zoomTool.Console += (s, e) => show(e.message);
            canvas.PointClicked += (s, e) => show(string.Format("Point {0:0.##}, {1:0.##}", e.point.X, e.point.Y));
            canvas.SelectionChanged += (s, e) =>
            {
                show("Selection: " + string.Join(", ", e.entities.Select(entity => entity.Name + " " + entity.Handle)));
                e.entities.ForEach(entity => entity.Dispose());
            };
            form.Shown += (s, e) =>
            {
                if (args.Length == 0 || !canvas.LoadDatabase(args[0]))
                    canvas.CreateDatabase(true);
                canvas.ZoomExtents();
                zoomTool.ZoomExtents();
            };
            Application.Run(form);
        }
    }
}
