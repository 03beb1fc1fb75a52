/*
 * Holds wear compensation coefficients and an automatic-compensation flag as plain public fields.
 * It has no logic, and every field starts at zero or false.
 */
namespace Dynamometer
{
    public struct DynCompentData
    {
        //实验台间接功补偿系数
        public double DiWear;

        public double ClutchWearCy10;
        public double ClutchWearCy20;
        public double ClutchWearCy30;

        public double ClutchWearQy4;
        public double ClutchWearQy11;
        public double ClutchWearQy15;

        public double ClutchWear;
        public double BrakeWear;

        public bool auto;               //自动补偿标志
    }
}
