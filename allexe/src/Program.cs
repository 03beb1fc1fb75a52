using System;
using Dynamometer;


namespace allexe
{
    class Program
    {
        static void Main(string[] args)
        {
            
            igbtControl test = new igbtControl("v8.1", false);

            // An exception from setting the speed is shown; the key wait still runs.
            try
            {
                test.igbt.setSpeedControlValue(60);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            Console.ReadKey();
         }
    }
}
