namespace ACS_Parking.Model
{
    using System;

    /// <summary>
    /// 管理工作站。BaseForm.Model_mstation holds the station that this desk runs on.
    /// </summary>
    [Serializable]
    public class pb_mstation
    {
    }
}
