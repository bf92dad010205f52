/*
 * Asks the database for an operation's batch flag by running a stored procedure with the operation
 * code as its only parameter, and returns the first column of the last row read, as text.
 */
using System;
using System.Data.SqlClient;

public class FunTra_prep_Batch
{
 SqlConnection G_ConectaBD = new SqlConnection (System.Configuration.ConfigurationManager.AppSettings["G_DatosBD"]);

 string G_String = "";

 // The operation's batch flag, "1" or "0", as the database keeps it.
 public string Es_Batch (string e_nope)
    {
     SqlCommand comando = new SqlCommand ("quarimex$2013..dt_t$_t$esbatch @p0" ,G_ConectaBD);
     comando.Parameters.AddWithValue ("@p0" ,e_nope);
        G_ConectaBD.Open ();

     try
       {
         SqlDataReader Reader = comando.ExecuteReader ();
         while (Reader.Read())
              {
               G_String = String.Format("{0}" ,Reader[0]);
              }
       }

     finally
       {
        G_ConectaBD.Close();
       }
     return G_String;
    }
}
