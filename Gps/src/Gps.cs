/*
 * Turns NMEA-style sentences into speed, heading, fix status and a local planar position in
 * meters, measured from a chosen reference point. The sentences come from a receiver or are
 * replayed from a simulator text file. The position is then measured against a guide line AB as a
 * count of whole swath widths plus a remainder. All state lives in static fields, so every caller
 * shares one receiver, one reference and one guide line. RMC sentences drive the position path:
 * they feed the speed and heading filters, raise stop and start edges, parse and project latitude
 * and longitude, and run a stationary-drift filter. A reference must be set and LoadNewRect called
 * before the guide-line outputs mean anything.
 */
using System;
using System.IO;
using _GarnoRa;

namespace Gps
{
	public static class Gps
	{
		/// <summary>
		/// Date and time of the last RMC sentence parsed, one component per field; the year is a
		/// resolved prefix joined to the two-digit year.
		/// </summary>
		public static ushort TimeAnio;
		public static ushort TimeMes;
		public static ushort TimeDia;
		public static ushort TimeHora;
		public static ushort TimeMin;
		public static ushort TimeSeg;
		/// <summary>
		/// Reader over the replay file. LoadFileForSimulator opens it and ResetSimulator rewinds
		/// it; it stays null until a file is loaded.
		/// </summary>
		public static StreamReader StreamReaderSimulator = null;
		/// <summary>
		/// Taken from the fix field of GGA sentences. A change from false to true raises
		/// EdgeIsSignAvailable.
		/// </summary>
		public static bool IsSignAvailable = false;
		/// <summary>
		/// Signed count of whole swath widths between the position and line AB, written by
		/// UpdateDistanceToRectAB0 together with SignBar and DistanciaBar.
		/// </summary>
		public static int Pasada = 0;
		public static bool SignBar = false;
		public static double DistanciaBar = 0.0;
		public static string PathWorks;
		private static bool filtroSpeedCero = false;
		private static bool referenceDistanceOk = false;
		/// <summary>
		/// Stored in meters. The position is out of range when either relative coordinate exceeds
		/// it, and DistanceOutReference exposes it in kilometers.
		/// </summary>
		private static float distanceOutReference = 5000f;
		private static bool playMapeo = false;
		private static bool simulatorEventEndFile = false;
		public static int SimulatorMsnCount = 0;
		private static bool simulatorAutoRef = false;
		private static bool simulatorEnable = false;
		public static string fileNameToSimulator = string.Empty;
		/// <summary>
		/// Antenna offsets in meters, added to the projected position before accumulated
		/// corrections are subtracted.
		/// </summary>
		public static float PointOffsetAntenaX = 0.0f;
		public static float PointOffsetAntenaY = 0.0f;
		/// <summary>
		/// Two heading ranges in degrees built by PrepareInfoRectaAB. A heading inside either range
		/// counts as travelling along A to B.
		/// </summary>
		private static double angleMinA = 0.0;
		private static double angleMaxA = 0.0;
		private static double angleMinB = 0.0;
		private static double angleMaxB = 0.0;
		private static bool directionSign = false;
		private static float lengthAB = 0.0f;
		private static float distanceOffset = 0.0f;
		private static float distanceBar = 0.0f;
		public static TypesPoint.CPointF GuiePointB;
		public static TypesPoint.CPointF GuiePointA;
		public static float GuieTrajectoryG = 0.0f;
		public static float GuieTrajectoryR = 0.0f;
		/// <summary>
		/// Zero-speed filter anchors. The stop point is the fixed position when speed fell, the raw
		/// point is the uncorrected projection, and the resume point is where movement restarted.
		/// </summary>
		private static TypesPoint.CPointF pointFilterStop = new TypesPoint.CPointF(0.0f, 0.0f);
		private static TypesPoint.CPointF pointFilterRaw = new TypesPoint.CPointF(0.0f, 0.0f);
		private static TypesPoint.CPointF pointFilterResume = new TypesPoint.CPointF(0.0f, 0.0f);
		/// <summary>
		/// Drift summed over every stop since the last reset, subtracted from the fixed position to
		/// give the filtered output.
		/// </summary>
		public static TypesPoint.CPointF PointSpeedEdgeDelta = new TypesPoint.CPointF(0.0f, 0.0f);
		internal static MovingAverage speedFilter = new MovingAverage();
		internal static AngleSmoother gradesFilter = new AngleSmoother();
		internal static PointsRecord nmeaData = new PointsRecord();
		public static string NumberOfGpsUsed = StringResolver.GetString(-226839148);
		public static string PositionDilutionPresicion = StringResolver.GetString(-226839148);
		public static string HorizontalDilutionPresicion = StringResolver.GetString(-226839148);
		public static string VerticalDilutionPresicion = StringResolver.GetString(-226839148);
		/// <summary>
		/// Starts true so that the first fix seeds the filter anchors. It is set again on fix
		/// recovery and on a new reference, and cleared once consumed.
		/// </summary>
		public static bool EdgeIsSignAvailable = true;
		/// <summary>
		/// Half-width in degrees of the heading window around GuieTrajectoryG.
		/// </summary>
		public static int Apertura = 45;
		/// <summary>
		/// Swath width in meters used to count passes from line AB.
		/// </summary>
		public static float AnchoLabor = 25.3f;
		public static bool SpeedEdgeRising = false;
		public static bool SpeedEdgeFalling = false;
		/// <summary>
		/// Speed threshold, in the units written into speedFilter.Average, below which the vehicle
		/// counts as stopped.
		/// </summary>
		private static double umbral = 1.0;
		private static int gradesAverageCount = 1;
		private static int speedAverageCount = 5;
		public static bool SignLatitudIsNegative = false;
		public static bool SignLongitudIsNegative = false;
		public static TypesPoint.CPointD PointCurrentGradesAbolute = new TypesPoint.CPointD();
		public static TypesPoint.CPointD PointCurrentGradesRelative = new TypesPoint.CPointD();
		public static TypesPoint.CPointD PointCurrentUtmAbsolute = new TypesPoint.CPointD();
		public static TypesPoint.CPointF PointCurrentUtmRelative = new TypesPoint.CPointF();
		/// <summary>
		/// Projected position minus CorrectionAcum. The zero-speed filter works on this copy rather
		/// than on PointCurrentUtmRelative.
		/// </summary>
		private static TypesPoint.CPointF pointCurrentUtmRelativeFixedCopy = new TypesPoint.CPointF();
		/// <summary>
		/// Snapshot of the fixed copy, taken by UpdatePointEach3Sencod and at each stop edge. It
		/// becomes the resume point when movement restarts.
		/// </summary>
		private static TypesPoint.CPointF pointCurrentUtmRelativeFixedCopyLastFrame = new TypesPoint.CPointF();
		private static TypesPoint.CPointD pointReferenceUtm = new TypesPoint.CPointD(0, 0);
		public static TypesPoint.CPointD pointReferenceGrade = new TypesPoint.CPointD(0, 0);
		public static TypesPoint.CPointF PointCurrentUtmRelativeFiltered = new TypesPoint.CPointF();
		public static string TypeSignAvailable = StringResolver.GetString(-226839140);
		private static TypesPoint.CPointF correction = new TypesPoint.CPointF(0, 0);
		/// <summary>
		/// Sum of every Correction assigned since the last CorrectionAcumToCero, subtracted from
		/// each projected position.
		/// </summary>
		public static TypesPoint.CPointF CorrectionAcum = new TypesPoint.CPointF(0, 0);
		/// <summary>
		/// While false, the filtered output is forced to the origin. Either reference setter turns
		/// it on.
		/// </summary>
		public static bool ReferenceActive = false;
		/// <summary>
		/// Switching the filter either way also moves the stop and resume anchors to the current
		/// fixed position, so no stale anchor feeds the next edge.
		/// </summary>
		public static bool FiltroSpeedCeroEnable
		{
			get
			{
				return Gps.filtroSpeedCero;
			}
			set
			{
				Gps.filtroSpeedCero = value;
				Gps.pointFilterStop = Gps.pointCurrentUtmRelativeFixedCopy;
				Gps.pointFilterResume = Gps.pointCurrentUtmRelativeFixedCopy;
			}
		}
		/// <summary>
		/// Clears all anchors and the accumulated drift. SetPointReference calls it because those
		/// values belong to the previous reference frame.
		/// </summary>
		public static void ResetFiltroSpeedCero()
		{
			Gps.pointFilterStop.X = 0.0f;
			Gps.pointFilterStop.Y = 0.0f;
			Gps.pointFilterRaw.X = 0.0f;
			Gps.pointFilterRaw.Y = 0.0f;
			Gps.pointFilterResume.X = 0.0f;
			Gps.pointFilterResume.Y = 0.0f;
			Gps.PointSpeedEdgeDelta.X = 0.0f;
			Gps.PointSpeedEdgeDelta.Y = 0.0f;
		}
		public static bool ReferenceDistanceOk
		{
			get
			{
				return Gps.referenceDistanceOk;
			}
		}
		/// <summary>
		/// Converts between kilometers exposed here and meters stored; the default 5000 reads as 5.
		/// </summary>
		public static float DistanceOutReference
		{
			get
			{
				return Gps.distanceOutReference / 1000.0f;
			}
			set
			{
				Gps.distanceOutReference = value * 1000.0f;
			}
		}
		public static bool PlayMapeo
		{
			get
			{
				return Gps.playMapeo;
			}
			set
			{
				Gps.playMapeo = value;
			}
		}
		public static bool SimulatorEventEndFile
		{
			get
			{
				return Gps.simulatorEventEndFile;
			}
			set
			{
				Gps.simulatorEventEndFile = value;
			}
		}
		public static bool SimulatorAutoRef
		{
			get
			{
				return Gps.simulatorAutoRef;
			}
			set
			{
				Gps.simulatorAutoRef = value;
			}
		}
		public static void ResetSimulator()
		{
			try
			{
				// Rewinds the base stream and drops the text the StreamReader had buffered. A null
				// reader is silently ignored.
				Gps.StreamReaderSimulator.BaseStream.Position = 0L;
				Gps.StreamReaderSimulator.DiscardBufferedData();
				// Restarting the count and stopping playback lets the replay begin again from its
				// first sentence.
				Gps.SimulatorMsnCount = 0;
				Gps.playMapeo = false;
			}
			catch
			{
			}
		}
		public static bool SimulatorEnable
		{
			get
			{
				return Gps.simulatorEnable;
			}
			set
			{
				Gps.simulatorEnable = value;
			}
		}
		/// <summary>
		/// With ToForce the file is reopened even if a reader exists, and the old reader is closed
		/// first. Without ToForce an existing reader is kept, and true is returned without checking
		/// FileName. If the file is missing, the result is false, but fileNameToSimulator already
		/// holds the new name.
		/// </summary>
		public static bool LoadFileForSimulator(string FileName, bool ToForce)
		{
			bool loaded = false;
			if (ToForce)
			{
				Gps.fileNameToSimulator = FileName;
				loaded = File.Exists(Gps.PathWorks + StringResolver.GetString(-226839164) + Gps.fileNameToSimulator + StringResolver.GetString(-226839156));
				if (loaded)
				{
					if (Gps.StreamReaderSimulator != null)
					{
						Gps.StreamReaderSimulator.Close();
					}
					Gps.StreamReaderSimulator = new StreamReader(Gps.PathWorks + StringResolver.GetString(-226839164) + Gps.fileNameToSimulator + StringResolver.GetString(-226839156));
					Gps.SimulatorMsnCount = 0;
					Gps.simulatorEnable = true;
				}
			}
			else if (Gps.StreamReaderSimulator == null)
			{
				Gps.fileNameToSimulator = FileName;
				loaded = File.Exists(Gps.PathWorks + StringResolver.GetString(-226839164) + Gps.fileNameToSimulator + StringResolver.GetString(-226839156));
				if (loaded)
				{
					Gps.StreamReaderSimulator = new StreamReader(Gps.PathWorks + StringResolver.GetString(-226839164) + Gps.fileNameToSimulator + StringResolver.GetString(-226839156));
					Gps.SimulatorMsnCount = 0;
					Gps.simulatorEnable = true;
				}
			}
			else
			{
				loaded = true;
			}
			return loaded;
		}
		/// <summary>
		/// On any failure, including a null reader, reports 0 of 1, so a Position/Length ratio
		/// reads 0 instead of dividing by zero.
		/// </summary>
		public static void GetInfoStreamSimulator(out long Position, out long Length)
		{
			try
			{
				Position = Gps.StreamReaderSimulator.BaseStream.Position;
				Length = Gps.StreamReaderSimulator.BaseStream.Length;
			}
			catch
			{
				Position = 0L;
				Length = 1L;
			}
		}
		/// <summary>
		/// Local projection from pointReferenceGrade to meters. Northing is the latitude difference
		/// in minutes times 1849.1 m, so 0.001 degrees gives 0.06 minutes, about 110.9 m. Easting
		/// applies the transverse Mercator easting series to the longitude difference, scaled by
		/// 0.9996 and with no false easting, so the result stays relative to the reference.
		/// </summary>
		public static TypesPoint.CPointF ProcessPosition()
		{
			TypesPoint.CPointF result = new TypesPoint.CPointF();
			float latDiffMin = (float)(Gps.PointCurrentGradesAbolute.Y - Gps.pointReferenceGrade.Y) * 60f;
			result.Y = latDiffMin * 0.18491f * 10000f;
			float lonDiffMin = (float)(Gps.PointCurrentGradesAbolute.X - Gps.pointReferenceGrade.X) * 60f;
			// 3437.7468 is minutes per radian, so this turns the minute difference into radians.
			float lonDiffRad = lonDiffMin / 3437.7468f;
			float latRad = (float)Gps.PointCurrentGradesAbolute.Y / 57.29578f;
			float lonRad = (float)Gps.PointCurrentGradesAbolute.X / 57.29578f;
			float secondEccSq = 0.0067394967f;
			// Prime vertical radius of curvature for the WGS84 ellipsoid, with a = 6378137 m and e
			// squared = 0.00669438.
			float primeVerticalRadius = (float)(6378137.0 / Math.Sqrt(1.0 - 0.006694380193948746 * Math.Sin(latRad) * Math.Sin(latRad)));
			float tanLatSq = (float)(Math.Tan(latRad) * Math.Tan(latRad));
			float eccCosLatSq = (float)(secondEccSq * Math.Cos(latRad) * Math.Cos(latRad));
			float lonDiffCosLat = (float)(Math.Cos(latRad) * lonDiffRad);
			float lonDiffCosLatCubed = lonDiffCosLat * lonDiffCosLat * lonDiffCosLat;
			// secondEccSq is used in place of e'^2 within the series term.
			float fifthOrderCoef = 5f - 18f * tanLatSq + tanLatSq * tanLatSq + 72f * eccCosLatSq - 58f * secondEccSq;
			float eastingSeries = lonDiffCosLat + (1f - tanLatSq + eccCosLatSq) * lonDiffCosLatCubed / 6f + fifthOrderCoef * lonDiffCosLatCubed * lonDiffCosLat * lonDiffCosLat / 120f;
			result.X = 0.9996f * primeVerticalRadius * eastingSeries;
			return result;
		}
		/// <summary>
		/// Great-circle distance by the spherical law of cosines. The central angle in degrees is
		/// multiplied by 69.09 miles per degree and 1.6093 km per mile, so points 1 degree apart
		/// return about 111.19 km.
		/// </summary>
		public static decimal DistanceBetween(float latA, float longA, float latB, float longB)
		{
			double latARad = Math.PI * latA / 180.0;
			double latBRad = Math.PI * latB / 180.0;
			double longARad = Math.PI * longA / 180.0;
			double longBRad = Math.PI * longB / 180.0;
			double cosAngle = Math.Sin(latARad) * Math.Sin(latBRad) + Math.Cos(latARad) * Math.Cos(latBRad) * Math.Cos(longARad - longBRad);
			// Rounding can push the cosine just past plus or minus 1 for equal or antipodal
			// points. Acos would then give NaN and Convert.ToDecimal would throw, so the value is
			// clamped.
			cosAngle = Math.Max(-1.0, Math.Min(1.0, cosAngle));
			return Convert.ToDecimal(Math.Acos(cosAngle) * 57.295779513082323) * 69.09m * 1.6093m;
		}
		/// <summary>
		/// Flat-earth conversion from degrees to meters around the reference, using meters per
		/// degree at the mean latitude. The difference is reference minus point, so a point north
		/// or east of the reference gives negative values.
		/// </summary>
		public static TypesPoint.CPointD ConvertGradesToMeter(TypesPoint.CPointD PointGrades)
		{
			double x = Gps.pointReferenceGrade.X;
			double y = Gps.pointReferenceGrade.Y;
			double x2 = PointGrades.X;
			double y2 = PointGrades.Y;
			double midLat = (y + y2) / 2.0;
			double midLatRad = GeometryGua.ConvertGradesToRad(midLat);
			// At latitude 0 this gives 110574.3 m per degree of latitude and 111132.95 m per
			// degree of longitude.
			double metersPerDegLat = 111132.954 - 559.822 * Math.Cos(2.0 * midLatRad) + 1.175 * Math.Cos(4.0 * midLatRad);
			double metersPerDegLon = 111132.95000282773 * Math.Cos(midLatRad);
			double dy = (y - y2) * metersPerDegLat;
			double dx = (x - x2) * metersPerDegLon;
			return new TypesPoint.CPointD(dx, dy);
		}
		/// <summary>
		/// Full UTM projection on WGS84 with X as longitude and Y as latitude. Easting includes the
		/// 500000 m false easting, and 10000000 m is added to northing south of the equator.
		/// </summary>
		public static TypesPoint.CPointD ConvertGradesToUTMAbsolute(TypesPoint.CPointD Grados)
		{
			double latitude = Grados.Y;
			double a = 6378137.0;
			double eccSq = 0.00669438;
			double scaleFactor = 0.9996;
			// Wraps longitude into range, so 190 becomes -170.
			double longitude = Grados.X + 180.0 - (int)((Grados.X + 180.0) / 360.0) * 360.0 - 180.0;
			double latRad = latitude * 0.0174532925239284;
			double lonRad = longitude * 0.0174532925239284;
			// Example: longitude -58.4 gives (121.6 / 6) = 20, plus 1 = zone 21, whose central
			// meridian below is -57.
			int zoneNumber = (int)((longitude + 180.0) / 6.0) + 1;
			// The UTM grid exceptions: southwest Norway uses zone 32, and the 72 to 84 band uses
			// only the odd zones 31, 33, 35 and 37.
			if (latitude >= 56.0 && latitude < 64.0 && longitude >= 3.0 && longitude < 12.0)
			{
				zoneNumber = 32;
			}
			if (latitude >= 72.0 && latitude < 84.0)
			{
				if (longitude >= 0.0 && longitude < 9.0)
				{
					zoneNumber = 31;
				}
				else if (longitude >= 9.0 && longitude < 21.0)
				{
					zoneNumber = 33;
				}
				else if (longitude >= 21.0 && longitude < 33.0)
				{
					zoneNumber = 35;
				}
				else if (longitude >= 33.0 && longitude < 42.0)
				{
					zoneNumber = 37;
				}
			}
			double centralMeridian = (zoneNumber - 1) * 6 - 180 + 3;
			double centralMeridianRad = centralMeridian * 0.0174532925239284;
			string zoneName = zoneNumber.ToString() + Gps.ObtenerLetraUTM(latitude);
			double secondEccSq = eccSq / (1.0 - eccSq);
			double primeVerticalRadius = a / Math.Sqrt(1.0 - eccSq * Math.Sin(latRad) * Math.Sin(latRad));
			double tanLatSq = Math.Tan(latRad) * Math.Tan(latRad);
			double eccCosLatSq = secondEccSq * Math.Cos(latRad) * Math.Cos(latRad);
			double lonDiffCosLat = Math.Cos(latRad) * (lonRad - centralMeridianRad);
			// Length of the meridian arc from the equator to the latitude, as a series in e
			// squared.
			double meridianArc = a * ((1.0 - eccSq / 4.0 - 3.0 * eccSq * eccSq / 64.0 - 5.0 * eccSq * eccSq * eccSq / 256.0) * latRad - (3.0 * eccSq / 8.0 + 3.0 * eccSq * eccSq / 32.0 + 45.0 * eccSq * eccSq * eccSq / 1024.0) * Math.Sin(2.0 * latRad) + (15.0 * eccSq * eccSq / 256.0 + 45.0 * eccSq * eccSq * eccSq / 1024.0) * Math.Sin(4.0 * latRad) - 35.0 * eccSq * eccSq * eccSq / 3072.0 * Math.Sin(6.0 * latRad));
			TypesPoint.CPointD result;
			result.X = scaleFactor * primeVerticalRadius * (lonDiffCosLat + (1.0 - tanLatSq + eccCosLatSq) * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat / 6.0 + (5.0 - 18.0 * tanLatSq + tanLatSq * tanLatSq + 72.0 * eccCosLatSq - 58.0 * secondEccSq) * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat / 120.0) + 500000.0;
			result.Y = scaleFactor * (meridianArc + primeVerticalRadius * Math.Tan(latRad) * (lonDiffCosLat * lonDiffCosLat / 2.0 + (5.0 - tanLatSq + 9.0 * eccCosLatSq + 4.0 * eccCosLatSq * eccCosLatSq) * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat / 24.0 + (61.0 - 58.0 * tanLatSq + tanLatSq * tanLatSq + 600.0 * eccCosLatSq - 330.0 * secondEccSq) * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat * lonDiffCosLat / 720.0));
			if (latitude < 0.0)
			{
				result.Y += 10000000.0;
			}
			return result;
		}
		private static char ObtenerLetraUTM(double Zlatitud)
		{
			char result;
			if (84.0 >= Zlatitud && Zlatitud >= 72.0)
			{
				result = 'X';
			}
			else if (72.0 > Zlatitud && Zlatitud >= 64.0)
			{
				result = 'W';
			}
			else if (64.0 > Zlatitud && Zlatitud >= 56.0)
			{
				result = 'V';
			}
			else if (56.0 > Zlatitud && Zlatitud >= 48.0)
			{
				result = 'U';
			}
			else if (48.0 > Zlatitud && Zlatitud >= 40.0)
			{
				result = 'T';
			}
			else if (40.0 > Zlatitud && Zlatitud >= 32.0)
			{
				result = 'S';
			}
			else if (32.0 > Zlatitud && Zlatitud >= 24.0)
			{
				result = 'R';
			}
			else if (24.0 > Zlatitud && Zlatitud >= 16.0)
			{
				result = 'Q';
			}
			else if (16.0 > Zlatitud && Zlatitud >= 8.0)
			{
				result = 'P';
			}
			else if (8.0 > Zlatitud && Zlatitud >= 0.0)
			{
				result = 'N';
			}
			else if (0.0 > Zlatitud && Zlatitud >= -8.0)
			{
				result = 'M';
			}
			else if (-8.0 > Zlatitud && Zlatitud >= -16.0)
			{
				result = 'L';
			}
			else if (-16.0 > Zlatitud && Zlatitud >= -24.0)
			{
				result = 'K';
			}
			else if (-24.0 > Zlatitud && Zlatitud >= -32.0)
			{
				result = 'J';
			}
			else if (-32.0 > Zlatitud && Zlatitud >= -40.0)
			{
				result = 'H';
			}
			else if (-40.0 > Zlatitud && Zlatitud >= -48.0)
			{
				result = 'G';
			}
			else if (-48.0 > Zlatitud && Zlatitud >= -56.0)
			{
				result = 'F';
			}
			else if (-56.0 > Zlatitud && Zlatitud >= -64.0)
			{
				result = 'E';
			}
			else if (-64.0 > Zlatitud && Zlatitud >= -72.0)
			{
				result = 'D';
			}
			else if (-72.0 > Zlatitud && Zlatitud >= -80.0)
			{
				result = 'C';
			}
			else
			{
				result = 'Z';
			}
			return result;
		}
		public static double SpeedUmbralMin
		{
			get
			{
				return Gps.umbral;
			}
			set
			{
				Gps.umbral = value;
			}
		}
		public static int GradesAverageCount
		{
			get
			{
				return Gps.gradesAverageCount;
			}
			set
			{
				Gps.gradesAverageCount = value;
				// The heading smoother's history is resized together with the stored count.
				Gps.gradesFilter.SetHistorySize(Gps.gradesAverageCount);
			}
		}
		public static int SpeedAverageCount
		{
			get
			{
				return Gps.speedAverageCount;
			}
			set
			{
				Gps.speedAverageCount = value;
				// The speed moving-average window is resized together with the stored count.
				Gps.speedFilter.WindowSize = Gps.speedAverageCount;
			}
		}
		/// <summary>
		/// Refreshes the resume snapshot only while the zero-speed filter is on and the position is
		/// in range. The snapshot lags the live position by one call interval, so a restart resumes
		/// from the last snapshot.
		/// </summary>
		public static void UpdatePointEach3Sencod()
		{
			if (Gps.filtroSpeedCero && Gps.referenceDistanceOk)
			{
				Gps.pointCurrentUtmRelativeFixedCopyLastFrame = Gps.pointCurrentUtmRelativeFixedCopy;
			}
		}
		public static TypesPoint.CPointD PointReferenceUtm
		{
			get
			{
				return Gps.pointReferenceUtm;
			}
			set
			{
				Gps.pointReferenceUtm = value;
			}
		}
		/// <summary>
		/// Besides storing the reference, this clears corrections, reseeds the anchors on the next
		/// fix and activates output. Unlike SetPointReference, it keeps PointSpeedEdgeDelta.
		/// </summary>
		public static TypesPoint.CPointD PointReferenceGrade
		{
			get
			{
				return Gps.pointReferenceGrade;
			}
			set
			{
				Gps.pointReferenceGrade = value;
				Gps.CorrectionAcumToCero();
				Gps.EdgeIsSignAvailable = true;
				Gps.ReferenceActive = true;
			}
		}
		public static float Speed
		{
			get
			{
				// Speed and heading come from the filters, not from the last raw sentence.
				return Gps.speedFilter.Average;
			}
		}
		public static double Grados
		{
			get
			{
				return Gps.gradesFilter.CurrentAngle;
			}
		}
		/// <summary>
		/// Stores the guide line and trajectory, then recomputes the length and heading window.
		/// This must run before UpdateDistanceToRectAB0, because lengthAB stays 0 until then and
		/// the division by it yields infinity or NaN.
		/// </summary>
		public static void LoadNewRect(TypesPoint.CPointF A, TypesPoint.CPointF B, float TrayectoriaG, float TrayectoriaR)
		{
			Gps.GuiePointA = A;
			Gps.GuiePointB = B;
			Gps.GuieTrajectoryG = TrayectoriaG;
			Gps.GuieTrajectoryR = TrayectoriaR;
			Gps.PrepareInfoRectaAB();
		}
		/// <summary>
		/// GSA fields 15 to 17 hold the position, horizontal and vertical dilution, kept as text.
		/// There is no try block, so a short sentence throws IndexOutOfRangeException to the
		/// caller.
		/// </summary>
		public static void ProcessMsnGSA(string Msn)
		{
			string[] fields = Msn.Split(new char[]
			{
				','
			});
			Gps.PositionDilutionPresicion = fields[15];
			Gps.HorizontalDilutionPresicion = fields[16];
			Gps.VerticalDilutionPresicion = fields[17];
		}
		/// <summary>
		/// GGA field 7 is the satellite count and field 6 the fix quality. One resolved value means
		/// no fix; any other value sets a fix, and its type text depends on a second comparison.
		/// Exceptions are swallowed, leaving earlier fields already updated.
		/// </summary>
		public static void ProcessMsnGGA(string Msn)
		{
			try
			{
				string[] fields = Msn.Split(new char[]
				{
					','
				});
				Gps.NumberOfGpsUsed = fields[7];
				if (fields[6] == StringResolver.GetString(-226839148))
				{
					Gps.IsSignAvailable = false;
					Gps.TypeSignAvailable = StringResolver.GetString(-226839140);
				}
				else
				{
					// Only the change from no fix to fix raises the edge, so the anchors are
					// reseeded once per recovery.
					if (!Gps.IsSignAvailable)
					{
						Gps.EdgeIsSignAvailable = true;
					}
					Gps.IsSignAvailable = true;
					if (fields[6] == StringResolver.GetString(-226839114))
					{
						Gps.TypeSignAvailable = StringResolver.GetString(-226839106);
					}
					else
					{
						Gps.TypeSignAvailable = StringResolver.GetString(-226839130);
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Compares the speed just written into the filter with umbral, before Smooth runs. Falling
		/// below raises SpeedEdgeFalling and disables the filter; rising above raises
		/// SpeedEdgeRising and enables it. The flags are consumed only by
		/// ProcessPositionInSetMemory, so a crossing seen in a VTG sentence waits for the next RMC.
		/// </summary>
		private static void ProcessSpeedInSetMemory()
		{
			if (Gps.speedFilter.Average <= Gps.umbral)
			{
				if (Gps.speedFilter.Enabled)
				{
					Gps.SpeedEdgeFalling = true;
				}
				Gps.speedFilter.Enabled = false;
			}
			else
			{
				if (!Gps.speedFilter.Enabled)
				{
					Gps.SpeedEdgeRising = true;
				}
				Gps.speedFilter.Enabled = true;
			}
			Gps.speedFilter.Smooth();
		}
		/// <summary>
		/// Reads VTG field 7 as speed and field 1 as course. Heading updates only above a fixed 1,
		/// regardless of SpeedUmbralMin, so the last heading is held while slow. There is no try
		/// block, so parse errors reach the caller.
		/// </summary>
		public static void ProcessMsnVTG(string Msn)
		{
			string[] fields = Msn.Split(new char[]
			{
				','
			});
			Gps.speedFilter.Average = Convert.ToSingle(fields[7]);
			Gps.ProcessSpeedInSetMemory();
			if (Gps.speedFilter.Average > 1f)
			{
				if (fields[1] == string.Empty || fields[1] == null)
				{
					fields[1] = StringResolver.GetString(-226839148);
				}
				Gps.gradesFilter.CurrentAngle = Convert.ToDouble(fields[1]);
				Gps.gradesFilter.Update();
			}
		}
		/// <summary>
		/// Reads the RMC sentence in order: time, date, speed, course, then position, which is
		/// projected and filtered at the end. Any exception abandons the rest silently, so a bad
		/// date still leaves the time fields updated.
		/// </summary>
		public static void ProcessMsnRMC(string Msn)
		{
			try
			{
				string[] fields = Msn.Split(new char[]
				{
					','
				});
				string time = fields[1];
				string date = fields[9];
				// The date field is ddmmyy and the time field is hhmmss; fewer than six characters
				// throws from Substring.
				string year = StringResolver.GetString(-226839122) + date.Substring(4, 2);
				string month = date.Substring(2, 2);
				string day = date.Substring(0, 2);
				string hour = time.Substring(0, 2);
				string minute = time.Substring(2, 2);
				string second = time.Substring(4, 2);
				Gps.TimeAnio = Convert.ToUInt16(year);
				Gps.TimeMes = Convert.ToUInt16(month);
				Gps.TimeDia = Convert.ToUInt16(day);
				Gps.TimeHora = Convert.ToUInt16(hour);
				Gps.TimeMin = Convert.ToUInt16(minute);
				Gps.TimeSeg = Convert.ToUInt16(second);
				Gps.speedFilter.Average = Convert.ToSingle(fields[7]);
				// Knots to km/h: 5 knots becomes 9.26.
				Gps.speedFilter.Average *= 1.852f;
				Gps.ProcessSpeedInSetMemory();
				if (Gps.speedFilter.Average > 1f)
				{
					if (fields[8] == string.Empty || fields[8] == null)
					{
						fields[8] = StringResolver.GetString(-226839148);
					}
					Gps.gradesFilter.CurrentAngle = Convert.ToDouble(fields[8]);
					Gps.gradesFilter.Update();
				}
				// Coordinates and hemisphere letters are kept as text until
				// ProcessPositionInSetMemory parses them.
				Gps.nmeaData.Position.Y = fields[3];
				Gps.nmeaData.LatHemisphere = fields[4];
				Gps.nmeaData.Position.X = fields[5];
				Gps.nmeaData.LonHemisphere = fields[6];
				Gps.ProcessPositionInSetMemory();
			}
			catch
			{
			}
		}
		public static void CorrectionAcumToCero()
		{
			Gps.CorrectionAcum.X = 0.0f;
			Gps.CorrectionAcum.Y = 0.0f;
		}
		public static TypesPoint.CPointF Correction
		{
			get
			{
				return Gps.correction;
			}
			// Adds the new correction to the running sum. While stopped, the fixed copy and every
			// anchor are moved to the corrected position at once, so the held output shifts with
			// the correction instead of waiting for movement.
			set
			{
				Gps.correction = value;
				Gps.CorrectionAcum.X += Gps.correction.X;
				Gps.CorrectionAcum.Y += Gps.correction.Y;
				if (!Gps.speedFilter.Enabled)
				{
					Gps.pointCurrentUtmRelativeFixedCopy.X = Gps.PointCurrentUtmRelative.X - Gps.CorrectionAcum.X;
					Gps.pointCurrentUtmRelativeFixedCopy.Y = Gps.PointCurrentUtmRelative.Y - Gps.CorrectionAcum.Y;
					Gps.pointFilterStop = Gps.pointCurrentUtmRelativeFixedCopy;
					Gps.pointCurrentUtmRelativeFixedCopyLastFrame = Gps.pointCurrentUtmRelativeFixedCopy;
					Gps.pointFilterResume = Gps.pointCurrentUtmRelativeFixedCopy;
				}
			}
		}
		/// <summary>
		/// Turns the stored text position into degrees, then into meters relative to the reference,
		/// minus corrections. It then chooses the filtered output: the drift filter when enabled on
		/// live data in range, otherwise the fixed copy. Finally it applies the range check and the
		/// reference gate.
		/// </summary>
		private static void ProcessPositionInSetMemory()
		{
			if (Gps.nmeaData.Position.Y != null && Gps.nmeaData.Position.X != null)
			{
				Gps.PointCurrentGradesAbolute = Gps.ParseNmeaPosition(Gps.nmeaData.Position);
				Gps.SignLatitudIsNegative = false;
				Gps.SignLongitudIsNegative = false;
				// Hemisphere fields equal to the resolved values negate latitude or longitude and
				// record the sign.
				if (Gps.nmeaData.LatHemisphere == StringResolver.GetString(-226839081))
				{
					Gps.PointCurrentGradesAbolute.Y = -1.0 * Gps.PointCurrentGradesAbolute.Y;
					Gps.SignLatitudIsNegative = true;
				}
				if (Gps.nmeaData.LonHemisphere == StringResolver.GetString(-226839130))
				{
					Gps.PointCurrentGradesAbolute.X = -1.0 * Gps.PointCurrentGradesAbolute.X;
					Gps.SignLongitudIsNegative = true;
				}
				Gps.referenceDistanceOk = true;
				// A coordinate within 0.1 degrees of zero is treated as no position. Projection is
				// skipped, and the previous relative values remain in use below.
				if (Math.Abs(Gps.PointCurrentGradesAbolute.Y) < 0.1 || Math.Abs(Gps.PointCurrentGradesAbolute.X) < 0.1)
				{
					Gps.referenceDistanceOk = false;
				}
				else
				{
					Gps.PointCurrentUtmRelative = Gps.ProcessPosition();
					Gps.PointCurrentUtmRelative.X += Gps.PointOffsetAntenaX;
					Gps.PointCurrentUtmRelative.Y += Gps.PointOffsetAntenaY;
					Gps.pointCurrentUtmRelativeFixedCopy.X = Gps.PointCurrentUtmRelative.X - Gps.CorrectionAcum.X;
					Gps.pointCurrentUtmRelativeFixedCopy.Y = Gps.PointCurrentUtmRelative.Y - Gps.CorrectionAcum.Y;
					// The range check uses the uncorrected projection, so antenna offsets count
					// but corrections do not.
					if (Math.Abs(Gps.PointCurrentUtmRelative.Y) > (double)Gps.distanceOutReference || Math.Abs(Gps.PointCurrentUtmRelative.X) > (double)Gps.distanceOutReference)
					{
						Gps.referenceDistanceOk = false;
					}
				}
				// On a new fix or reference, both anchors jump to the current point so no drift is
				// measured across the gap.
				if (Gps.EdgeIsSignAvailable)
				{
					Gps.EdgeIsSignAvailable = false;
					Gps.pointFilterStop = Gps.pointCurrentUtmRelativeFixedCopy;
					Gps.pointFilterResume = Gps.pointCurrentUtmRelativeFixedCopy;
				}
				// The drift filter runs only on live data; simulator replay takes the pass-through
				// branch.
				if (Gps.filtroSpeedCero && !Gps.simulatorEnable)
				{
					if (Gps.referenceDistanceOk)
					{
						// Example: a stop at (10, 0) freezes the output there. If the last
						// snapshot before restarting is (12, 1), the delta grows by (2, 1), and
						// later outputs subtract it, removing drift gathered while stopped.
						if (Gps.SpeedEdgeFalling)
						{
							Gps.SpeedEdgeFalling = false;
							Gps.pointFilterStop = Gps.pointCurrentUtmRelativeFixedCopy;
							Gps.pointCurrentUtmRelativeFixedCopyLastFrame = Gps.pointCurrentUtmRelativeFixedCopy;
						}
						if (Gps.SpeedEdgeRising)
						{
							Gps.SpeedEdgeRising = false;
							Gps.pointFilterResume = Gps.pointCurrentUtmRelativeFixedCopyLastFrame;
							Gps.PointSpeedEdgeDelta.X += Gps.pointFilterResume.X - Gps.pointFilterStop.X;
							Gps.PointSpeedEdgeDelta.Y += Gps.pointFilterResume.Y - Gps.pointFilterStop.Y;
						}
						if (Gps.speedFilter.Enabled)
						{
							Gps.PointCurrentUtmRelativeFiltered.X = Gps.pointCurrentUtmRelativeFixedCopy.X - Gps.PointSpeedEdgeDelta.X;
							Gps.PointCurrentUtmRelativeFiltered.Y = Gps.pointCurrentUtmRelativeFixedCopy.Y - Gps.PointSpeedEdgeDelta.Y;
						}
						else
						{
							Gps.PointCurrentUtmRelativeFiltered.X = Gps.pointFilterStop.X - Gps.PointSpeedEdgeDelta.X;
							Gps.PointCurrentUtmRelativeFiltered.Y = Gps.pointFilterStop.Y - Gps.PointSpeedEdgeDelta.Y;
						}
					}
					else
					{
						// Out of range: output follows the fixed copy, and the anchors track it so
						// a later return starts fresh, while the delta is kept.
						Gps.PointCurrentUtmRelativeFiltered.X = Gps.pointCurrentUtmRelativeFixedCopy.X;
						Gps.PointCurrentUtmRelativeFiltered.Y = Gps.pointCurrentUtmRelativeFixedCopy.Y;
						Gps.pointFilterStop = Gps.pointCurrentUtmRelativeFixedCopy;
						Gps.pointFilterRaw = Gps.PointCurrentUtmRelative;
						Gps.pointFilterResume = Gps.pointCurrentUtmRelativeFixedCopy;
					}
				}
				else
				{
					// Filter off or simulating: output follows the fixed copy and the accumulated
					// drift is discarded.
					Gps.PointCurrentUtmRelativeFiltered.X = Gps.pointCurrentUtmRelativeFixedCopy.X;
					Gps.PointCurrentUtmRelativeFiltered.Y = Gps.pointCurrentUtmRelativeFixedCopy.Y;
					Gps.pointFilterStop = Gps.pointCurrentUtmRelativeFixedCopy;
					Gps.pointFilterRaw = Gps.PointCurrentUtmRelative;
					Gps.pointFilterResume = Gps.pointCurrentUtmRelativeFixedCopy;
					Gps.PointSpeedEdgeDelta.X = 0.0f;
					Gps.PointSpeedEdgeDelta.Y = 0.0f;
				}
			}
			// Runs on every call, even when the position text is missing, and checks the filtered
			// output against the same limit.
			if (Math.Abs(Gps.PointCurrentUtmRelativeFiltered.X) > (double)Gps.distanceOutReference || Math.Abs(Gps.PointCurrentUtmRelativeFiltered.Y) > (double)Gps.distanceOutReference)
			{
				Gps.referenceDistanceOk = false;
			}
			if (!Gps.ReferenceActive)
			{
				Gps.PointCurrentUtmRelativeFiltered.X = 0.0f;
				Gps.PointCurrentUtmRelativeFiltered.Y = 0.0f;
			}
		}
		/// <summary>
		/// Parses ddmm.mmmm text, with an optional leading minus, into decimal degrees; X is
		/// longitude and Y latitude. Each part needs a '.' and at least two digits before it, and
		/// an empty string throws at the first index.
		/// </summary>
		private static TypesPoint.CPointD ParseNmeaPosition(TypesPoint.CPointS position)
		{
			bool latNegative = false;
			bool lonNegative = false;
			if (position.Y[0] == '-')
			{
				latNegative = true;
				position.Y = position.Y.Remove(0, 1);
			}
			if (position.X[0] == '-')
			{
				lonNegative = true;
				position.X = position.X.Remove(0, 1);
			}
			string[] parts = position.Y.Split(new char[]
			{
				'.'
			});
			string fraction = parts[1];
			// Example: 3436.1234 splits into degrees 34 and minute digits 36 and 1234. The result
			// is 34 plus those minutes divided by 60.
			string minutes = parts[0].Substring(parts[0].Length - 2, 2);
			minutes = minutes + StringResolver.GetString(-226839073) + fraction;
			string degrees = parts[0].Substring(0, parts[0].Length - 2);
			TypesPoint.CPointD result;
			result.Y = Convert.ToDouble(minutes) / 60.0 + Convert.ToDouble(degrees);
			if (latNegative)
			{
				result.Y *= -1.0;
			}
			parts = position.X.Split(new char[]
			{
				'.'
			});
			fraction = parts[1];
			minutes = parts[0].Substring(parts[0].Length - 2, 2);
			minutes = minutes + StringResolver.GetString(-226839073) + fraction;
			degrees = parts[0].Substring(0, parts[0].Length - 2);
			result.X = Convert.ToDouble(minutes) / 60.0 + Convert.ToDouble(degrees);
			if (lonNegative)
			{
				result.X *= -1.0;
			}
			return result;
		}
		/// <summary>
		/// Makes the current position the reference. It clears corrections and drift, and the
		/// anchors are reseeded on the next fix.
		/// </summary>
		public static void SetPointReference()
		{
			Gps.CorrectionAcumToCero();
			Gps.pointReferenceUtm = Gps.PointCurrentUtmAbsolute;
			Gps.pointReferenceGrade = Gps.PointCurrentGradesAbolute;
			Gps.EdgeIsSignAvailable = true;
			Gps.ReferenceActive = true;
			Gps.ResetFiltroSpeedCero();
		}
		/// <summary>
		/// Precomputes the line length and heading window that GetSignDirection and
		/// UpdateDistanceToRectAB0 read.
		/// </summary>
		public static void PrepareInfoRectaAB()
		{
			Gps.lengthAB = (float)Math.Sqrt(Math.Pow(Gps.GuiePointB.X - Gps.GuiePointA.X, 2.0) + Math.Pow(Gps.GuiePointB.Y - Gps.GuiePointA.Y, 2.0));
			// Builds a heading window of plus or minus Apertura degrees around the guide
			// trajectory. Example: G = 20 and Apertura = 45 give angleMin = 335 after wrapping and
			// angleMax = 65. Since angleMax < angleMin, the window is split into ranges A = [335, 360]
			// and B = [0, 65].
			float angleMin = Gps.GuieTrajectoryG - Gps.Apertura;
			float angleMax = Gps.GuieTrajectoryG + Gps.Apertura;
			if (angleMin < 0f)
			{
				angleMin += 360f;
			}
			// The modulo wraps the upper bound too: G = 340 gives 385, which becomes 25.
			angleMin %= 360f;
			angleMax %= 360f;
			if (angleMax < angleMin)
			{
				Gps.angleMinA = angleMin;
				Gps.angleMaxA = 360.0;
				Gps.angleMinB = 0.0;
				Gps.angleMaxB = angleMax;
				return;
			}
			// With no wrap, both ranges are equal, so the second test in GetSignDirection repeats
			// the first.
			Gps.angleMinA = angleMin;
			Gps.angleMaxA = angleMax;
			Gps.angleMinB = angleMin;
			Gps.angleMaxB = angleMax;
		}
		/// <summary>
		/// Sets directionSign when the smoothed heading lies in either window range.
		/// PrepareInfoRectaAB must have run first.
		/// </summary>
		public static void GetSignDirection()
		{
			Gps.directionSign = false;
			if ((Gps.gradesFilter.CurrentAngle >= Gps.angleMinA && Gps.gradesFilter.CurrentAngle <= Gps.angleMaxA) || (Gps.gradesFilter.CurrentAngle >= Gps.angleMinB && Gps.gradesFilter.CurrentAngle <= Gps.angleMaxB))
			{
				Gps.directionSign = true;
			}
		}
		public static void CorregirRectaAB()
		{
		}
		public static void UpdateDistanceToRectAB()
		{
		}
		/// <summary>
		/// Signed perpendicular distance from the filtered position to line AB, computed as a cross
		/// product divided by lengthAB. It is split into whole passes and a remainder. Example:
		/// width 25.3 and distance 40 give (40 + 12.65) / 25.3 = 2 passes and 40 - 50.6 = -10.6, so
		/// SignBar is false. A heading outside the window flips it to true. A distance of -40 gives
		/// -2 passes and +10.6.
		/// </summary>
		public static void UpdateDistanceToRectAB0()
		{
			float distance = ((Gps.GuiePointB.X - Gps.GuiePointA.X) * (Gps.GuiePointA.Y - Gps.PointCurrentUtmRelativeFiltered.Y) - (Gps.GuiePointA.X - Gps.PointCurrentUtmRelativeFiltered.X) * (Gps.GuiePointB.Y - Gps.GuiePointA.Y)) / Gps.lengthAB;
			Gps.Pasada = (int)((Math.Abs(distance) + Gps.AnchoLabor / 2f) / Gps.AnchoLabor);
			if (distance < 0f)
			{
				Gps.Pasada *= -1;
			}
			Gps.distanceOffset = distance - Gps.Pasada * Gps.AnchoLabor;
			Gps.DistanciaBar = Gps.distanceBar = Gps.distanceOffset;
			if (Gps.distanceBar < 0f)
			{
				Gps.SignBar = false;
			}
			else
			{
				Gps.SignBar = true;
			}
			if (!Gps.directionSign)
			{
				Gps.SignBar = !Gps.SignBar;
			}
		}
	}
}
/// <summary>
/// Returns a reader from a source; no implementation appears in this code.
/// </summary>
internal interface IGpsSource
{
	IGpsReader GetReader();
}
/// <summary>
/// Callback with no arguments, for listeners to be told that something changed.
/// </summary>
internal interface IGpsListener
{
	void Notify();
}
/// <summary>
/// Reader contract: IsReady, a value returned as object, and Release.
/// </summary>
internal interface IGpsReader
{
	bool IsReady();
	object GetValue();
	void Release();
}
