/*
 * Declares three enums in which members after the first take consecutive values, so H264 is 2 and
 * Recycle is 2.
 */
namespace Utils.CMSUtils
{
    #region Enums
    public enum VideoEncoderType : int
    {
        JPEG = 0x00000000,
        MPG4,
        H264,
        OTHER
    }

    public enum TimeType : uint
    {
        RaltanexTime = 0x00000000,
        CreateTime,
    }

    public enum LifeType : int
    {
        Normal = 0,
        Recording,
        Recycle,
        Deteted,
    }
    #endregion
}
