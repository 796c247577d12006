/*
 * One repository per table. SaveChanges writes every table's added rows in a single
 * DatabaseFile.Update, assigning their Ids in that one read-modify-write.
 */
using QuanoVio.Interface.DataType.Database;
using QuanoVio.SmartvPro.DBRecordLib.Core;
using QuanoVio.SmartvPro.DBRecordLib.Entity;

namespace QuanoVio.SmartvPro.DBRecordLib
{
    public class DBSession
    {
        public Repository<ILvSensor, LvDbSensor> Sensors { get; } = new Repository<ILvSensor, LvDbSensor>(file => file.Sensors);
        public Repository<ILvPatient, LvDbPatient> Patients { get; } = new Repository<ILvPatient, LvDbPatient>(file => file.Patients);
        public Repository<ILvDataItem, LvDbDataItem> DataItems { get; } = new Repository<ILvDataItem, LvDbDataItem>(file => file.DataItems);

        public void SaveChanges()
        {
            DatabaseFile.Update(file =>
            {
                Sensors.Commit(file);
                Patients.Commit(file);
                DataItems.Commit(file);
            });
        }
    }
}
