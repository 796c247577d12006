/*
 * Plain settable record of a name, age, doctor, technician and a list of images.
 */
using System.Collections.Generic;
using QuanoVio.SmartvPro.DentitionHelper;

namespace QuanoVio.SmartvPro.DentalImageCollection
{
    public class DentitionInfo
    {
        public string Name { get; set; }

        public int Age { get; set; }

        public string Doctor { get; set; }

        public string Technician { get; set; }

        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        public List<DentitionImage> Images { get; set; }
    }
}
