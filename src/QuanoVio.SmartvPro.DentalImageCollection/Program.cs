using System;
using System.Linq;
using System.Windows.Forms;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.SmartvPro.DBRecordLib;

namespace QuanoVio.SmartvPro.DentalImageCollection
{
    /// <summary>
    /// Does the workstation's part: QuanoVio.SmartvPro.DentalImageCollection.exe &lt;patientId&gt; [doctor] [technician] [checkNum]
    /// opens the dialog for that patient and prints each saved film as "DataItemId Index Poses".
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Open(args).ShowDialog();
        }

        /// <summary>
        /// args[0] must hold a patient id that parses as a long; a missing or non-numeric id, or no
        /// matching patient, throws before the form is built.
        /// </summary>
        internal static FrmDentalFilmColletion Open(string[] args)
        {
            long patientId = long.Parse(args[0]);
            ILvPatient patient = new DBSession().Patients.Query(p => p.Id == patientId).First();
            // Missing doctor, technician or check-number arguments are passed as three spaces
            // rather than null.
            var form = new FrmDentalFilmColletion(patient, args.ElementAtOrDefault(1) ?? "   ", args.ElementAtOrDefault(2) ?? "   ", args.ElementAtOrDefault(3) ?? "   ");
            form.SaveHandler += (sender, e) =>
            {
                // The sender carries the saved film; each save prints one tab-separated line, e.g.
                // "5\t2\t16,17".
                var item = (SaveItem)sender;
                Console.WriteLine("{0}\t{1}\t{2}", item.DataItemId, item.Index, item.Poses);
            };
            return form;
        }
    }
}
