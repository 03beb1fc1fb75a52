/*
 * Carries eleven float values and one byte status as a plain mutable record with no behaviour of
 * its own.
 */
namespace Exhaust
{
    public class Flv_1000_data
    {
        /// <summary>
        /// Each property reads and writes its backing field directly, so any float, including NaN
        /// or a negative, is stored unchecked.
        /// </summary>
        public float Xso2 { get => xso2; set => xso2 = value; }
        public float Yl { get => yl; set => yl = value; }
        public float Temp { get => temp; set => temp = value; }
        public float Fbzll { get => fbzll; set => fbzll = value; }
        public float Bzll { get => bzll; set => bzll = value; }
        public float Fbzo2 { get => fbzo2; set => fbzo2 = value; }
        public float Fbzyl { get => fbzyl; set => fbzyl = value; }
        public float Fbztemp { get => fbztemp; set => fbztemp = value; }
        public float Bzo2 { get => bzo2; set => bzo2 = value; }
        public float Bzyl { get => bzyl; set => bzyl = value; }
        public float Bztemp { get => bztemp; set => bztemp = value; }
        /// <summary>
        /// As a byte, Status holds only 0 through 255.
        /// </summary>
        public byte Status { get => status; set => status = value; }

        /// <summary>
        /// All fields start at zero, so a new instance reads zeros until set.
        /// </summary>
        private float xso2 = 0;
        private float yl = 0;
        private float temp = 0;
        private float fbzll = 0;
        private float bzll = 0;
        private float fbzo2 = 0;
        private float fbzyl = 0;
        private float fbztemp = 0;
        private float bzo2 = 0;
        private float bzyl = 0;
        private float bztemp = 0;
        private byte status = 0;
    }
}
