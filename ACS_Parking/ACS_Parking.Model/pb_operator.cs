namespace ACS_Parking.Model
{
    using System;

    /// <summary>
    /// 操作员。BaseForm.Model_operator holds the operator of the session; the desk program fills
    /// it at sign-in.
    /// </summary>
    [Serializable]
    public class pb_operator
    {
    }
}
