namespace ACS_Parking.BLL
{
    using MySqlConnector;
    using System;
    using System.Configuration;

    /// <summary>
    /// 页面菜单。Reads the pb_pagemenu table (pb_pagemenu.sql) through the connection string
    /// named ACS_Parking in the host's config file.
    /// </summary>
    public class pb_pagemenu
    {
        /// <summary>
        /// Returns the PageID of the row whose PageName is the given name, or 0 when there is none.
        /// </summary>
        public int Get_PageID(string pageName)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["ACS_Parking"].ConnectionString;
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand command = new MySqlCommand("SELECT PageID FROM pb_pagemenu WHERE PageName = @PageName", connection))
            {
                command.Parameters.AddWithValue("@PageName", pageName);
                connection.Open();
                object obj = command.ExecuteScalar();
                if ((obj == null) || (obj == DBNull.Value))
                {
                    return 0;
                }
                return Convert.ToInt32(obj);
            }
        }
    }
}
