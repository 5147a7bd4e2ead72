/*
 * Creates one shared WebSocket server per process, registers the WsServerAuth behavior on "/giris"
 * and "/gsp", and starts it. SocketAc can be called more than once: the server and each path are
 * added only if not already present.
 */
using System;
using System.Linq;
using WebSocketSharp.Server;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using VELRILOR.Base;
using WebSocketSharp;
using System.Web.Configuration;
using System.Web;

namespace VELRILOR.WebSocket
{
    public class WsServerProvider
    {
        public static WebSocketServer wssv;
        public void SocketAc()
        {

            //Server Port
            if (wssv == null)
            {
                // The port comes from BaseRepository.wsPOrt, with 9000 used when it is below 1.
                if (DRANOREL.BaseRepository.wsPOrt < 1)
                    DRANOREL.BaseRepository.wsPOrt = 9000;
                wssv = new WebSocketServer(DRANOREL.BaseRepository.wsPOrt);
            }

            // Checks the registered paths first, so repeated calls do not add the same path again.
            string isAuthServiceRegistered = wssv.WebSocketServices.Paths.Where(a => a == "/giris").FirstOrDefault();
            string akilliMasaServisKayitli = wssv.WebSocketServices.Paths.Where(a => a == "/gsp").FirstOrDefault();
            if (isAuthServiceRegistered == null)
                wssv.AddWebSocketService<WsServerAuth>("/giris");
            if (akilliMasaServisKayitli == null)
                wssv.AddWebSocketService<WsServerAuth>("/gsp");

            try
            {
                    wssv.Start();
            }
            catch (Exception)
            {
                // If Start fails, for example because the port is in use, the ASP.NET application
                // domain is unloaded, so the application restarts on its next request.
                HttpRuntime.UnloadAppDomain();
            }
        }
    }
}
