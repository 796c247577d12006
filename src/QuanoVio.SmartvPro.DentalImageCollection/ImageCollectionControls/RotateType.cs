namespace QuanoVio.SmartvPro.DentalImageCollection.ImageCollectionControls
{
    /// <summary>
    /// None is zero, so a default RotateType means no change; other members take implicit values 1
    /// to 5 in declaration order.
    /// </summary>
    public enum RotateType
    {
        /// <summary>
        /// 无变化
        /// </summary>
        None = 0x0,
        /// <summary>
        /// 向左旋转90度
        /// </summary>
        Left,
        /// <summary>
        /// 向右旋转90度
        /// </summary>
        Right,
        /// <summary>
        /// 向左或向右旋转180度
        /// </summary>
        HalfCircle,
        /// <summary>
        /// 水平翻转
        /// </summary>
        HoriFlip,
        /// <summary>
        /// 垂直翻转
        /// </summary>
        VertFlip
    }
}
