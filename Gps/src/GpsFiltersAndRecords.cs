using System.Linq;
using System.Runtime.CompilerServices;

internal sealed class PointsRecord
{
    public TypesPoint.CPointD Start;
    public TypesPoint.CPointD End;
    public TypesPoint.CPointS Position;
    public string LatHemisphere;
    public string LonHemisphere;
}

internal sealed class Vector3D
{
    public double X;

    public double Y;

    public double Z;
}

/// <summary>
/// Smooths a heading in degrees by averaging the last GetHistorySize() readings, both directly and
/// through their sines and cosines, so a window that straddles 0/360 does not average to the
/// opposite direction.
/// </summary>
internal sealed class AngleSmoother
{
    public double CurrentAngle;

    private int counter;

    private int length = 5;

    private double[] angles = new double[5];

    public int GetHistorySize()
    {
        return length;
    }

    public void SetHistorySize(int length)
    {
        this.length = length;
        this.angles = new double[length];
        // Seeding every slot with the current angle keeps the first averages from being pulled
        // toward zero.
        for (int i = 0; i < length; i++)
        {
            this.angles[i] = this.CurrentAngle;
        }
    }

    public void Update()
    {
        try
        {
            this.angles[this.counter] = this.CurrentAngle;
        }
        catch
        {
            // After a shrink the index can exceed the new arrays; the write is then redone at slot
            // zero.
            this.counter = 0;
        }
        this.angles[this.counter] = this.CurrentAngle;
        this.counter++;
        if (this.counter >= this.angles.Length)
        {
            this.counter = 0;
        }
        double aver_angle = angles.Average();
        double aver_angles_vector_angle = System.Math.Atan2(angles.Sum(a => System.Math.Sin(System.Math.PI * a / 180.0)),
            angles.Sum(a => System.Math.Cos(System.Math.PI * a / 180.0))) * 180.0 / System.Math.PI;
        double arr_angles_min = angles.Min();
        double arr_angles_max = angles.Max();
        // A spread over 180 means the window crosses north; the mean of the unit vectors then gives
        // -180..180, so negatives are shifted by 360, e.g. 350 and 10 give 0 rather than 180.
        if (arr_angles_max - arr_angles_min > 180.0)
        {
            if (aver_angles_vector_angle < 0)
            {
                this.CurrentAngle = aver_angles_vector_angle + 360.0;
                return;
            }
            this.CurrentAngle = aver_angles_vector_angle;
            return;
        }
        this.CurrentAngle = aver_angle;
    }
}

internal sealed class SignalState
{
    public double Amplitude;

    public double Phase;

    public double Offset;

    public double[] Coefficients = new double[15];
}

internal sealed class MovingAverage
{
    public float Average;

    public bool Enabled;

    /// <summary>
    /// WindowSize must not exceed 15.
    /// </summary>
    private float[] samples = new float[15];

    public int WindowSize = 5;

    public void Smooth()
    {
        if (this.Enabled)
        {
            float sum = 0f;
            // Shifts the window one place, dropping the oldest value, and sums the kept ones.
            for (int i = this.WindowSize - 1; i > 0; i--)
            {
                this.samples[i] = this.samples[i - 1];
                sum += this.samples[i];
            }
            this.samples[0] = this.Average;
            sum += this.Average;
            this.Average = sum / this.WindowSize;
            return;
        }
        // While disabled the window is cleared so re-enabling starts from zeros.
        for (int j = 0; j < this.WindowSize; j++)
        {
            this.samples[j] = 0f;
        }
        this.Average = 0f;
    }
}
