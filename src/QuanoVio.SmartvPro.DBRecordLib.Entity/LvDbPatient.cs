/*
 * A patient row; CalcAge and GetGenderString derive display values from BirthDay and Gender.
 */
using System;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.SmartvPro.DBRecordLib.Core;

namespace QuanoVio.SmartvPro.DBRecordLib.Entity
{
    public class LvDbPatient : DbEntity, ILvPatient
    {
        public string Uid { get; set; }
        public string Name { get; set; }
        public LvPatientGender Gender { get; set; }
        public DateTime BirthDay { get; set; }
        public string CellPhone { get; set; }

        public string GetGenderString()
        {
            return I18N.I18N._(Gender == LvPatientGender.Male ? "男" : "女");
        }

        public int CalcAge()
        {
            DateTime today = DateTime.Today;
            int age = today.Year - BirthDay.Year;
            // Subtracts one while this year's birthday is still ahead: 40 years apart by year with
            // the birthday next month gives 39.
            return BirthDay.Date > today.AddYears(-age) ? age - 1 : age;
        }
    }
}
