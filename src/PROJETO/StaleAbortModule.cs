using System;
using System.Threading;
using System.Web;

namespace PROJETO
{
    /// <summary>
    /// Contorna uma falha do Mono que o start.sh usa: Response.Redirect aborta a própria thread do pedido e, às vezes,
    /// o Mono deixa esse abort armado na thread do pool depois que o ASP.NET o desfez. Ele reaparece na próxima exceção
    /// tratada, num pedido seguinte nessa thread, como um ThreadAbortException que Page.ProcessRequest já não consegue
    /// desfazer (HTTP 500). No início de cada pedido este módulo lança e trata uma exceção, o que dispara aqui um abort
    /// armado, e o limpa pedindo e desfazendo um abort.
    /// </summary>
    public class StaleAbortModule : IHttpModule
    {
        public void Init(HttpApplication Application)
        {
            Application.BeginRequest += (sender, e) => ClearStaleAbort();
        }

        private static void ClearStaleAbort()
        {
            try
            {
                try { throw new InvalidOperationException(); }
                catch (InvalidOperationException) { }
            }
            catch (ThreadAbortException)
            {
                try
                {
                    Thread.ResetAbort();
                }
                catch (ThreadStateException)
                {
                    try { Thread.CurrentThread.Abort(); }
                    catch (ThreadAbortException) { Thread.ResetAbort(); }
                }
            }
        }

        public void Dispose() { }
    }
}
