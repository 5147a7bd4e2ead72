// Starts the stand-ins for the outside services on 127.0.0.1 and runs until it is stopped (scripts/start-stubs.sh).
using System;
using System.Threading;

namespace OutsideServices
{
    static class Program
    {
        static void Main()
        {
            var http = new HttpStandIn[] { new YemeksepetiIntegration(8085), new ExchangeRateFeed(8086), new GetirFoodApi(8087), new M320Erp(8088) };
            foreach (var s in http)
            {
                s.Start();
                Console.WriteLine("{0,-14} {1}", s.Name, s.Address);
            }
            var cid = new CallerIdDevice(3010);
            cid.Start();
            Console.WriteLine("{0,-14} {1}", cid.Name, cid.Address);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
