/*
 * Opens the collection dialog for patient 1 through Program.Open and shows it. The Exposure folder
 * is removed first and recreated only when a connected sensor is wanted. A 50 ms WinForms timer
 * answers each XtraMessageBox: it records the box's first label text and sets Answer as its
 * result. Expose drops raw files into the Exposure folder, and Capture waits until a new film
 * carries a Path. Tests run one at a time because the film list is static and the folder is
 * shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuanoVio.SmartvPro.DentalImageCollection;
using QuanoVio.SmartvPro.DentitionHelper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuanoVio.SmartvPro.DentalImageCollection.Tests
{
    /// <summary>The dialog opened by the start for the stubs' patient, shown, with its message boxes answered.</summary>
    internal sealed class Dialog : IDisposable
    {
        public const int Width = 320, Height = 240;
        public static readonly ushort[] Offset = ReadCalibration("Offset.raw"), Gain = ReadCalibration("Gain.raw");
        /// <summary>
        /// This is the same average the processor computes from its offset and gain arrays. With
        /// these files loaded, an exposure of fraction f should correct to about f·MeanGain; for
        /// example, f = 0.5 gives half of MeanGain.
        /// </summary>
        public static readonly double MeanGain = Enumerable.Range(0, Width * Height).Average(i => Gain[i] - Offset[i]);

        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialog(bool sensorConnected = true)
        {
            if (Directory.Exists(Folder("Exposure")))
            {
                Directory.Delete(Folder("Exposure"), true);
            }
            if (sensorConnected)
            {
                Directory.CreateDirectory(Folder("Exposure"));
            }
            // First throws when the database has no patient with Id 1.
            Form = Program.Open(new[] { "1", "李医生", "王技师", "C001" });
            answerer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because setting DialogResult closes a modal box and
                // changes OpenForms while it is being enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Name == "XtraMessageBox").ToList())
                {
                    Messages.Add(box.Controls.OfType<Label>().First().Text);
                    box.DialogResult = Answer;
                }
            };
            answerer.Start();
            Form.Show();
            // The condition is never true, so this only runs messages for 300 ms while the form
            // loads.
            Pump(() => false, 300);
        }

        public FrmDentalFilmColletion Form { get; }
        public List<string> Messages { get; } = new List<string>();
        public DialogResult Answer { get; set; } = DialogResult.OK;
        public static List<DentitionImage> Films => DentitionData.DentitionImages;

        public static string Folder(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);

        public T Field<T>(string name) => Private<T>(Form, name);

        public static T Private<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        /// <summary>
        /// Returns the condition's final value, so a timeout gives false. DoEvents lets timers and
        /// UI-thread work run on the test's thread.
        /// </summary>
        public static bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        /// <summary>Drops an exposure of offset + fraction · (gain − offset) into the stand-in sensor's folder.</summary>
        public static void Expose(Func<int, int, double> fraction)
        {
            var bytes = new byte[Width * Height * 2];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    int i = y * Width + x;
                    // A fraction of 0 gives the offset and 1 gives the gain, pixel by pixel.
                    BitConverter.GetBytes((ushort)(Offset[i] + Math.Round(fraction(x, y) * (Gain[i] - Offset[i])))).CopyTo(bytes, i * 2);
                }
            }
            string part = Folder("Exposure/exposure.part");
            File.WriteAllBytes(part, bytes);
            // The file is written under .part and then renamed. The sensor only picks up *.raw
            // files of full size, so it never reads a half-written file. The new name,
            // exposure.<guid>.raw, keeps repeated exposures from colliding.
            File.Move(part, Path.ChangeExtension(part, Guid.NewGuid() + ".raw"));
        }

        /// <summary>Takes a film from the sensor and waits until the dialog shows it.</summary>
        public DentitionImage Capture(Func<int, int, double> fraction)
        {
            // Only films with a Path are counted, so the wait ends when one more film has one.
            // Films[0] is then the newest.
            int taken = Films.Count(f => !string.IsNullOrEmpty(f.Path));
            Expose(fraction);
            Assert.True(Pump(() => Films.Count(f => !string.IsNullOrEmpty(f.Path)) > taken), "no film arrived");
            return Films[0];
        }

        /// <summary>Waits for the countdown after a film, which moves to the next slot.</summary>
        public void WaitCountdown()
        {
            // The private timerCircle field is read by reflection, and its Enabled flag turns
            // false when the countdown ends.
            Assert.True(Pump(() => !Field<System.Windows.Forms.Timer>("timerCircle").Enabled));
        }

        public void Dispose()
        {
            answerer.Dispose();
            Form.Close();
            Form.Dispose();
        }

        private static ushort[] ReadCalibration(string name)
        {
            byte[] bytes = File.ReadAllBytes(Folder(Path.Combine("Calibration File", name)));
            var values = new ushort[bytes.Length / 2];
            // An odd-length file makes BlockCopy throw, because bytes.Length exceeds the array's
            // size in bytes.
            Buffer.BlockCopy(bytes, 0, values, 0, bytes.Length);
            return values;
        }
    }
}
