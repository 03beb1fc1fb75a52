/*
 * Estimates a value from temperature and relative humidity by bilinear interpolation over a fixed
 * table whose rows follow tempArr and whose columns follow humArr. coumputerPressure prepares the
 * inputs and finds the bracketing temperature rows. It asks the two row helpers to interpolate
 * along humidity within each row, then interpolates their results along temperature. The index
 * helpers pick the grid points on either side of an input and clamp at the table edges, so every
 * lookup stays in range. The static arrays are only read.
 */
using System;

namespace EvroVio.PreventionCheat.CalculateResult
{
    public class PressureServer
    {
        /// <summary>
        /// Twenty rows match the twenty entries of tempArr, and five columns match humArr.
        /// </summary>
        static double[,] pressureArr = new double[,]{
            {0.3,0.2,0.2,0.1,0.1},
            {0.4,0.3,0.2,0.2,0.1},
            {0.6,0.5,0.4,0.2,0.1},
            {0.9,0.7,0.5,0.4,0.2},
            {1.2,1.0,0.7,0.5,0.2},
            {1.7,1.4,1.0,0.7,0.5},
            {2.3,1.9,1.4,0.9,0.5},
            {3.2,2.5,1.9,1.3,0.6},
            {3.6,2.9,2.1,1.4,0.7},
            {4.2,3.4,2.5,1.7,0.9},
            {4.8,3.8,2.9,1.9,1.0},
            {5.3,4.3,3.2,2.1,1.1},
            {6,4.8,3.6,2.6,1.2},
            {6.6,5.3,4,2.7,1.3},
            {7.4,5.9,4.4,3.0,1.5},
            {8.2,6.6,4.9,3.3,1.6},
            {9.1,7.3,5.5,3.6,1.8},
            {10.1,8.1,6.1,4.0,2.0},
            {11.2,8.9,6.7,4.5,2.2},
            {12.3,9.9,7.4,4.9,2.5}
        };

        /// <summary>
        /// Humidity fractions in descending order, so a lower column index means higher humidity.
        /// </summary>
        static double[] humArr = new double[] { 1.00, 0.8, 0.6, 0.4, 0.20 };

        /// <summary>
        /// Ascending temperature grid with uneven spacing: 5 degrees up to 25, then 2 or 3.
        /// </summary>
        static double[] tempArr = new double[] { -10.00, -5, 0, 5, 10, 15, 20, 25, 27, 30, 32, 34, 36, 38, 40, 42, 44, 46, 48, 50 };

        /// <summary>
        /// 温度索引（向下划）
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public static int getTempIndexLow(double temp)
        {
            // Finds the largest index whose grid temperature is at or below temp, clamped to 0
            // below -10 and to 19 at 50 or above; 22.3 gives 6 (20 degrees).
            int index = 0;

            if (temp < tempArr[0])
            {
                index = 0;
            }
            else if (temp >= tempArr[tempArr.Length - 1])
            {
                index = tempArr.Length - 1;
            }
            else
            {
                for (int i = 0; i < tempArr.Length - 1; i++)
                {
                    if (temp >= tempArr[i] && temp < tempArr[i + 1])
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// 温度索引（向上划）
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public static int getTempIndexHigh(double temp)
        {
            // Finds the smallest index whose grid temperature is at or above temp; 22.3 gives 7
            // (25 degrees), and a value on a grid point gets the same index as getTempIndexLow.
            int index = 0;

            if (temp <= tempArr[0])
            {
                index = 0;
            }
            else if (temp > tempArr[tempArr.Length - 1])
            {
                index = tempArr.Length - 1;
            }
            else
            {
                for (int i = 0; i < tempArr.Length - 1; i++)
                {
                    if (temp > tempArr[i] && temp <= tempArr[i + 1])
                    {
                        index = i + 1;
                        break;
                    }
                }
            }
            return index;
        }

        public static int getHumIndexLow(double humidity)
        {
            // Picks the column at or below the humidity; 0.7 gives 2 (0.6), and anything under 0.2
            // also falls to column 4.
            int index = 0;
            if (humidity >= 1.0)
            {
                index = 0;
            }
            else if (humidity < 1.0 && humidity >= 0.8)
            {
                index = 1;
            }
            else if (humidity < 0.8 && humidity >= 0.60)
            {
                index = 2;
            }
            else if (humidity < 0.6 && humidity >= 0.4)
            {
                index = 3;
            }
            else if (humidity < 0.4 && humidity >= 0.2)
            {
                index = 4;
            }
            else
            {
                index = 4;
            }
            return index;
        }

        public static int getHumIndexHigh(double humidity)
        {
            // Picks the column at or above the humidity; 0.7 gives 1 (0.8). At exactly 0.8 it
            // gives 0 while the low index gives 1, so x equals x1 and the caller takes the low
            // column.
            int index = 0;

            if (humidity >= 1.0)
            {
                index = 0;
            }
            else if (humidity < 1.00 && humidity >= 0.8)
            {
                index = 0;
            }
            else if (humidity < 0.8 && humidity >= 0.6)
            {
                index = 1;
            }
            else if (humidity < 0.6 && humidity >= 0.4)
            {
                index = 2;
            }
            else if (humidity < 0.4 && humidity >= 0.2)
            {
                index = 3;
            }
            else
            {
                index = 4;
            }
            return index;
        }


        public static double getTempHumValue(int tempIndex, int humidityIndex)
        {
            return pressureArr[tempIndex, humidityIndex];
        }

        public static double coumputerLowTem(double temp, double hum)
        {
            // For temp 22.3 and hum 0.7 this uses the 20 degree row, with y12 = 1.4 at 0.6 and y22
            // = 1.9 at 0.8, giving 1.4 + 0.5 / 0.2 × 0.1 = 1.65.
            int indexHum1 = getHumIndexLow(hum);
            int indexHum2 = getHumIndexHigh(hum);
            int indexTem = getTempIndexLow(temp);

            double xValue_1 = humArr[indexHum1];
            double xValue_2 = humArr[indexHum2];

            double result = 0;


            double y22 = getTempHumValue(indexTem, indexHum2);
            double y12 = getTempHumValue(indexTem, indexHum1);

            double x2 = xValue_2;
            double x1 = xValue_1;
            double x = hum;
            // When hum sits exactly on a grid point, below or above the grid, x is not between x1
            // and x2. The column value is used directly, and x2 - x1, which is zero when both
            // indices match, is never divided by.
            if (x > x1 && x < x2)
            {
                result = (y22 - y12) / (x2 - x1) * (x - x1) + y12;
            }
            else
            {
                result = y12;
            }

            return result;
        }

        public static double coumputerHighTem(double temp, double hum)
        {
            // The same inputs use the 25 degree row here, giving 1.9 + 0.6 / 0.2 × 0.1 = 2.2.
            int indexHum1 = getHumIndexLow(hum);
            int indexHum2 = getHumIndexHigh(hum);
            int indexTem = getTempIndexHigh(temp);

            double xValue_1 = humArr[indexHum1];
            double xValue_2 = humArr[indexHum2];

            double result = 0;


            double y22 = getTempHumValue(indexTem, indexHum2);
            double y12 = getTempHumValue(indexTem, indexHum1);

            double x2 = xValue_2;
            double x1 = xValue_1;
            double x = hum;
            if (x > x1 && x < x2)
            {
                result = (y22 - y12) / (x2 - x1) * (x - x1) + y12;
            }
            else
            {
                result = y12;
            }

            return result;
        }

        public static double coumputerPressure(double temp, double hum)
        {

            // Temperatures above 30 are treated as 30, so rows past index 9 are never reached from
            // here.
            if (temp > 30)
            {
                temp = 30;
            }
            double humPercent = hum;
            temp = Math.Round(temp, 1);

            //换算成百分比
            hum = hum / 100.0;
            // Rounding happens before the index lookups, so 79.6 percent becomes 0.80 and lands
            // exactly on a grid column.
            hum = Math.Round(hum, 2);
            int indexTemp1 = getTempIndexLow(temp);
            int indexTemp2 = getTempIndexHigh(temp);

            double yTemp1 = tempArr[indexTemp1];
            double yTemp2 = tempArr[indexTemp2];
            double result = 0;

            double y22 = coumputerHighTem(temp, hum);
            double y12 = coumputerLowTem(temp, hum);

            double x2 = yTemp2;
            double x1 = yTemp1;
            double x = temp;
            // The example gives 1.65 + (2.2 − 1.65) / 5 × 2.3 = 1.903. On a grid point, or below
            // -10, both indices match, x is not above x1, and the low row's value is used, so
            // nothing is divided by zero.
            if (x > x1)
            {
                result = (y22 - y12) / (x2 - x1) * (x - x1) + y12;
            }
            else
            {
                result = y12;
            }

            // Converts the table value from the given humidity to a per-unit-humidity figure by
            // dividing by the humidity fraction (at 0% there is no fraction to divide by).
            if (result != 0 && humPercent != 0)
            {
                // With humPercent 70, 1.903 / 0.7 ≈ 2.7186, which rounds to 2.72 below.
                result = result / (humPercent / 100);
            }
            result = Math.Round(result, 2);
            return result;
        }



    }
}
