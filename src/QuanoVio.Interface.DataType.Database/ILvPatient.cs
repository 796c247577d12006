using System;

namespace QuanoVio.Interface.DataType.Database
{
    public interface ILvPatient
    {
        long Id { get; }
        string Uid { get; }
        string Name { get; }
        LvPatientGender Gender { get; }
        DateTime BirthDay { get; }
        string CellPhone { get; }

        /// <summary>男 or 女, in the UI's language.</summary>
        string GetGenderString();

        /// <summary>Whole years from BirthDay to today.</summary>
        int CalcAge();
    }
}
