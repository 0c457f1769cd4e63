/*
 * Homogeneous 2D point used by the form in place of System.Drawing.Point; the two-argument
 * constructor sets Z to 1 so translations apply.
 */
namespace 簡単な2D図形変換
{
    public struct Point
    {
        public Point(float IX, float IY, float IZ)       //3次元座標
        {
            X = IX;
            Y = IY;
            Z = IZ;
        }
        public Point(float IX, float IY)               //2次元座標
        {
            X = IX;
            Y = IY;
            Z = 1;
        }
        public float X;
        public float Y;
        public float Z;
    }
}
