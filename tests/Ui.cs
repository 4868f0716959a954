using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ValdeLio;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs a test on a thread of its own with a ClCanvas filling a shown Form, as a host does.
    /// </summary>
    internal static class Ui
    {
        public static void Run(Action<ClCanvas> test)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new Form { Width = 400, Height = 300 })
                    {
                        var canvas = new ClCanvas { Dock = DockStyle.Fill };
                        form.Controls.Add(canvas);
                        form.Show();
                        Application.DoEvents();
                        canvas.CreateDatabase(true);
                        test(canvas);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// The stand-in's state behind the canvas, to see what a call set.
        /// </summary>
        public static TdCanvasHelper.Canvas State(ClCanvas canvas)
        {
            var canvases = (Dictionary<int, TdCanvasHelper.Canvas>)typeof(TdCanvasHelper).GetField("canvases", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return canvases.Values.Single(c => c.Window == canvas);
        }

        /// <summary>
        /// Raises a protected Control event handler, as a person's mouse or keys do.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }
    }
}
