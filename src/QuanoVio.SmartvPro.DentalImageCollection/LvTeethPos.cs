/*
 * Names the eighteen image positions of a dental capture set: four occlusal flap positions, then
 * fourteen whole-mouth apex positions.
 */
namespace QuanoVio.SmartvPro.DentalImageCollection
{

    public enum LvTeethPos
    {
        OcclusalFlap1,//牙合翼片1
        OcclusalFlap2,
        OcclusalFlap3,
        OcclusalFlap4,

        /// <summary>
        /// Values are implicit and count from zero, so the apex positions run from 4 to 17, and
        /// inserting a member earlier shifts every later value.
        /// </summary>
        WholeMouthApex1,//全口根尖片
        WholeMouthApex2,
        WholeMouthApex3,
        WholeMouthApex4,
        WholeMouthApex5,
        WholeMouthApex6,
        WholeMouthApex7,
        WholeMouthApex8,
        WholeMouthApex9,
        WholeMouthApex10,
        WholeMouthApex11,
        WholeMouthApex12,
        WholeMouthApex13,
        WholeMouthApex14
    }

}
