using System;
using System.Configuration;
using System.Web;
using COMPONENTS.Data;

namespace PROJETO
{
    /// <summary>
    /// Variáveis de ambiente das páginas: usuário conectado, data de hoje e o mês de referência aberto.
    /// </summary>
    public static class EnvironmentVariable
    {
        /// <summary>
        /// CC_ID do centro de custo do usuário conectado, guardado na sessão pelo login.
        /// </summary>
        public static object LoggedObsUser
        {
            get { return HttpContext.Current.Session["LoggedObsUser"]; }
        }

        public static DateTime ActualDate
        {
            get { return DateTime.Today; }
        }

        public static int ActualMonth
        {
            get { return DateTime.Today.Month; }
        }

        public static int ActualYear
        {
            get { return DateTime.Today.Year; }
        }

        public static class bririvik_castelo
        {
            /// <summary>
            /// O mês de referência aberto (a linha de TB_MES_REFERENCIA com aberto = 1).
            /// </summary>
            public static class TB_MES_REFERENCIA
            {
                public static long mesReferencia
                {
                    get { return OpenMonth("mesReferencia"); }
                }

                public static long anoReferencia
                {
                    get { return OpenMonth("anoReferencia"); }
                }

                private static long OpenMonth(string Column)
                {
                    DataAccessObject Dao = new DataAccessObject(ConfigurationManager.ConnectionStrings["bririvik_castelo"].ConnectionString);
                    return Convert.ToInt64(Dao.Scalar("SELECT " + Dao.PoeColAspas(Column) + " FROM [TB_MES_REFERENCIA] WHERE [aberto] = 1"));
                }
            }
        }
    }
}
