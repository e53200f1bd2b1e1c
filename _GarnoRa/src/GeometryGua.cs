/*
 * Static 2D geometry helpers, mostly over CPointF, with one over System.Drawing.Point: headings
 * between points, stepping along a heading, distances, bounding boxes, line intersection, polygon
 * area and point-in-polygon tests. Headings use a convention where angle 0 points along +Y and π/2
 * along +X, so X moves by sin and Y by cos. GetRadianFromTwoPoint and GetGradesFromTwoPoint
 * produce headings in that convention, and GetNewPointToExtend, the three-point deltas and the
 * GetChangeGradeformArray checks consume them. The class holds no fields, so calls share no state
 * and need no particular order.
 */
using System;
using System.Drawing;
using TypesPoint;


namespace _GarnoRa
{
    public static class  GeometryGua
    {

        /// <summary>
        /// Steps Length from Pa along heading Rad, with sin feeding X and cos feeding Y. For
        /// example, Rad 0 and Length 5 give (Pa.X, Pa.Y + 5), and Rad π/2 gives (Pa.X + 5, Pa.Y).
        /// </summary>
        public static CPointF  GetNewPointOrgRadLong(CPointF Pa,float Rad, float Length)
        {
            CPointF G;
            G = new CPointF();

            G.X = Pa.X+(float)(Math.Sin(Rad) * Length );
            G.Y = Pa.Y+(float)(Math.Cos(Rad) * Length );
            return G;
        }




        // Use ths version because by Trigometrical Error
        public static CPointF GetNewPointToExtend(CPointF Pa,CPointF Pb, float Length)
        {
            CPointF G;
            float Rad;
            G = new CPointF();

            // The heading comes from GetRadianFromTwoPoint in the same sin-for-X convention, so
            // the new point continues straight past Pb by Length. For example, Pa (0,0), Pb (0,1)
            // and Length 2 give (0,3).
            Rad = GetRadianFromTwoPoint(Pa, Pb);
            
            G.X = Pb.X + (float)(Math.Sin(Rad) * Length);
            G.Y = Pb.Y + (float)(Math.Cos(Rad) * Length );
            return G;
        }


        // Return in Radians The Angle between two vectors P0.P1 and P1.P2
        public static float GetDeltaRadThreePoint0(CPointF P0,CPointF P1,CPointF P2)
        {
            float Delta;
            float R1, R2;

            R1 = GetRadianFromTwoPoint(P0, P1);

            R2 = GetRadianFromTwoPoint(P1, P2);

            // The difference is not wrapped, so it ranges over (-2π, 2π). Turning from heading
            // 7π/4 to π/4 gives -3π/2, not π/2.
            Delta = R2 - R1;
            return Delta;
        }

        public static float GetDeltaAbsRadThreePoint(CPointF P0, CPointF P1, CPointF P2)
        {
            float Delta;
            float R1, R2;

            R1 = GetRadianFromTwoPoint(P0, P1);

            R2 = GetRadianFromTwoPoint(P1, P2);

            // Folding differences of π or more back by 2π keeps the result in [0, π]. For example,
            // headings 7π/4 and π/4 differ by 3π/2, which becomes π/2.
            Delta = Math.Abs(R1 - R2);

            if (Delta >= Math.PI)
            {
                Delta = (float)(2*Math.PI - Delta);
            }
            return Delta;
        }


        /// <summary>
        /// Only an exact zero Y is replaced, with 0.000125, to avoid dividing by zero. The result
        /// is atan(X/Y) + π/2 in (0, π), so a direction and its reverse give the same value. Both
        /// (0,1) and (0,-1) give π/2, and (1,0) gives about π.
        /// </summary>
        public static float GetRadianFromTwoPointSelfRange(CPointF Pa, CPointF Pb)
        {
            double Y, X, Z, R;

            Y = Pb.Y - Pa.Y;
            X = Pb.X - Pa.X;

            if (Y == 0)
                Y = 0.000125;

            Z = X / Y;

            R = Math.Atan(Z);

            return (float)(R + Math.PI/2); ;
        }

        public static float GetRadianFromTwoPoint(CPointF Pa, CPointF Pb)
        {
            double Y, X, Z, R;

            Y = Pb.Y - Pa.Y;
            X = Pb.X - Pa.X;

            // Any component smaller than 0.00001 in size becomes +0.00001, which drops its sign
            // and keeps X/Y finite. Coincident points therefore give Z = 1 and a heading of π/4.
            if (Math.Abs(X) < 0.00001)
                X = 0.00001;

            if (Math.Abs(Y) < 0.00001)
                Y = 0.00001;

            Z = X / Y;

            R = Math.Atan(Z);

            
            // atan alone only covers (-π/2, π/2), so the quadrant is rebuilt from the sign of Z
            // and X, giving headings in about [0, 2π). When X ≥ 0 and Z ≥ 0, the raw atan stands.
            // Direction (-1,-1) has Z = 1 and X < 0, so it gets π/4 + π = 5π/4. Direction (-1,1)
            // has Z < 0 and X < 0, so it gets -π/4 + 2π = 7π/4. Direction (0,-1) has Z < 0 and X >
            // 0, so it gets about π.
            if (Z >= 0)
            {
                if (X < 0)
                {
                    R += Math.PI;
                }

                
            }
            else
            {
                if (X < 0)
                {
                    R += 2 * Math.PI;
                }
                else
                {
                   
                    R += Math.PI;
                }

            }
            return (float)R;


        }

        /// <summary>
        /// Same quadrant logic as GetRadianFromTwoPoint, in degrees, so results fall in about [0,
        /// 360). Direction (1,0) gives 90, and direction (-1,0) gives -90 + 360 = 270.
        /// </summary>
        public static float GetGradesFromTwoPoint(CPointF Pa, CPointF Pb)
        {
            double Y,X,Z,R;

            Y = Pb.Y - Pa.Y;
            X = Pb.X - Pa.X;

            if (Math.Abs(X) < 0.00001)
                X = 0.00001;

            if (Math.Abs(Y) < 0.00001)
                Y = 0.00001;

            Z = X / Y;

            R = Math.Atan(Z)*180/Math.PI;

            if (Z >= 0)
            {
                if (X < 0)
                {
                    R = R + 180;
                }

            }
            else
            {
                if (X < 0)
                {
                    R += 360;
                }
                else
                {
                    R += 180;
                }

            }

            return (float)R;

        }


        /// <summary>
        /// Rotates P about the origin by a number of degrees, then truncates each coordinate toward
        /// zero when casting to int. For example, (10,0) by 90 gives X = 10·cos(π/2), a tiny value
        /// that truncates to 0, and Y = -10·sin(π/2), so the result is (0,-10).
        /// </summary>
        public static Point RotatePoint(Point P,double grades)
        {
            Point G=new Point();
            double R;

            R = grades * Math.PI / 180;

            G.X = (int)(P.X * Math.Cos(R) + P.Y * Math.Sin(R));
            G.Y = (int)(-P.X * Math.Sin(R) + P.Y * Math.Cos(R));

            return G;
        }


        public static double DistanceTwoPointF(CPointF P1,CPointF P2)
        {
            double Z;

            // Plain Euclidean distance, returned in double precision. GetDistanceTwoAbsPointF
            // computes the same value as a float.
            Z=Math.Sqrt((Math.Pow(P1.Y-P2.Y,2.0)) +(Math.Pow(P1.X-P2.X,2.0)) );

            return Z;
        }


        public static float GetDistanceTwoAbsPointF(CPointF P1, CPointF P2)
        {
            double Z;

            Z = Math.Sqrt((Math.Pow(P1.Y - P2.Y, 2.0)) + (Math.Pow(P1.X - P2.X, 2.0)));
            Z = Math.Abs(Z);

            return (float)Z;
        }


        public static double ConvertRadToGrades(double Rad)
        {
            return Rad * 180 / Math.PI;
        }

        public static double ConvertGradesToRad(double G)
        {
            return G * Math.PI / 180.0;
        }
        

        /// <summary>
        /// Returns the two center lines of the box spanned by Min and Max. Lva–Lvb is the vertical
        /// line at the middle X, and Lha–Lhb is the horizontal line at the middle Y. Min (0,0) and
        /// Max (4,2) give (2,0)–(2,2) and (0,1)–(4,1).
        /// </summary>
        public static void GeTwoLineFromRectBound(CPointF Min,CPointF Max, out  CPointF Lva,out  CPointF Lvb, out CPointF Lha, out  CPointF Lhb)
        {
            float X, Y;
            Lva= new CPointF();
            Lvb = new CPointF();
            Lha = new CPointF();
            Lhb= new CPointF();

            X =(Max.X + Min.X) / 2;
            Y =(Max.Y + Min.Y) / 2;

            Lva.X = X;
            Lva.Y = Min.Y;

            Lvb.X = X;
            Lvb.Y = Max.Y;

            Lha.X = Min.X;
            Lha.Y =Y;         

            Lhb.X = Max.X;
            Lhb.Y = Y;

        }


        public static void GetFourPointBoundFromArray(CPointF[] Arr, out CPointF Pa, out CPointF Pb, out CPointF Pc, out CPointF Pd)
        {
            CPointF Min = new CPointF();
            CPointF Max = new CPointF();

            int i;

            Pa = new CPointF();
            Pb = new CPointF();
            Pc = new CPointF();
            Pd = new CPointF();

            // An empty array skips the scan, so the corners come from default-constructed CPointF
            // values. A null array throws on Arr.Length.
            if (Arr.Length > 0)
            {
                Min.X = Arr[0].X;
                Min.Y = Arr[0].Y;

                Max.X= Arr[0].X;
                Max.Y = Arr[0].Y;

                for(i=0;i<Arr.Length;i++)
                {

                    if (Arr[i].X < Min.X)
                        Min.X = Arr[i].X;

                    if (Arr[i].Y < Min.Y)
                        Min.Y = Arr[i].Y;

                    if (Arr[i].X > Max.X)
                        Max.X = Arr[i].X;

                    if (Arr[i].Y > Max.Y)
                        Max.Y = Arr[i].Y;    


                }


            }
            

            // Corners are emitted in the order (minX,minY), (maxX,minY), (maxX,maxY), (minX,maxY),
            // which walks the box around its edge.
            Pa.X= Min.X;
            Pa.Y = Min.Y;
       
            Pb.X = Max.X;
            Pb.Y = Min.Y;

            Pc.X = Max.X;
            Pc.Y = Max.Y;

            Pd.X = Min.X;
            Pd.Y = Max.Y;
        }

        public static void GetFourPointBoundAndCenterFromArray(CPointF[] Arr, out CPointF Pa, out CPointF Pb, out CPointF Pc, out CPointF Pd,out CPointF Center)
        {
            CPointF Min = new CPointF();
            CPointF Max = new CPointF();

            int i;

            Pa = new CPointF();
            Pb = new CPointF();
            Pc = new CPointF();
            Pd = new CPointF();
            Center = new CPointF();

            if (Arr.Length > 0)
            {
                Min.X = Arr[0].X;
                Min.Y = Arr[0].Y;

                Max.X = Arr[0].X;
                Max.Y = Arr[0].Y;

                for (i = 0; i < Arr.Length; i++)
                {

                    if (Arr[i].X < Min.X)
                        Min.X = Arr[i].X;

                    if (Arr[i].Y < Min.Y)
                        Min.Y = Arr[i].Y;

                    if (Arr[i].X > Max.X)
                        Max.X = Arr[i].X;

                    if (Arr[i].Y > Max.Y)
                        Max.Y = Arr[i].Y;


                }


            }


            Pa.X = Min.X;
            Pa.Y = Min.Y;

            Pb.X = Max.X;
            Pb.Y = Min.Y;

            Pc.X = Max.X;
            Pc.Y = Max.Y;

            Pd.X = Min.X;
            Pd.Y = Max.Y;


            // Center is the middle of the bounding box, not the average of the points. For (0,0),
            // (1,0) and (10,4), it is (5,2).
            Center.X = (Min.X + Max.X) / 2;
            Center.Y = (Min.Y + Max.Y) / 2;

        }

        /// <summary>
        /// Min and Max hold the smallest and largest X and Y found anywhere in the array, which
        /// need not belong to the same point. An empty array leaves both default-constructed.
        /// </summary>
        public static void GetTwoPointBoundFromArray(CPointF[] Arr,out CPointF Min, out CPointF Max)
        {
            int i;
            Max = new CPointF();
            Min = new CPointF();
            if (Arr.Length > 0)
            {
                Min.X = Arr[0].X;
                Min.Y = Arr[0].Y;

                Max.X = Arr[0].X;
                Max.Y = Arr[0].Y;

                for (i = 0; i < Arr.Length; i++)
                {

                    if (Arr[i].X < Min.X)
                        Min.X = Arr[i].X;

                    if (Arr[i].Y < Min.Y)
                        Min.Y = Arr[i].Y;

                    if (Arr[i].X > Max.X)
                        Max.X = Arr[i].X;

                    if (Arr[i].Y > Max.Y)
                        Max.Y = Arr[i].Y;


                }


            }
        }

   
        public static float GetDistanceAbsToRect(CPointF P, CPointF Pa, CPointF Pb)
        {

            // The cross product of Pb→Pa and P→Pb, divided by |PaPb|, gives the perpendicular
            // distance from P to the infinite line through Pa and Pb, not to a segment. Pa (0,0),
            // Pb (4,0) and P (1,3) give 12 / 4 = 3. When Pa equals Pb the result is 0/0, which is
            // NaN.
            double d = (((Pa.X - Pb.X) * (Pb.Y - P.Y) - (Pb.X - P.X) * (Pa.Y - Pb.Y)) / (Math.Sqrt(Math.Pow((Pa.X - Pb.X), 2) + Math.Pow((Pa.Y - Pb.Y), 2))));
            return (float) Math.Abs(d);
        }



        public static bool GetChangeGradeformArrayV0(CPointF[] Arr, float AngleRef)
        {
            bool bo=false;

            float DRad;
            float R1, R2, AC;
            int i;

            bo = false;


            // AngleRef is taken in degrees and compared against radian turns, hence the
            // conversion.
            DRad =(float) ConvertGradesToRad( AngleRef);

            AC = 0;

            if (Arr.Length > 2)
            {


                // Each step adds the signed heading change between consecutive segments, so
                // opposite turns cancel. The method returns true as soon as the running total
                // exceeds AngleRef in size, which needs at least 3 points. The changes are not
                // wrapped, so a heading that crosses 0/2π adds close to ±2π.
                for (i = 0; i < Arr.Length - 2; i++)
                {
                    R1 = GetRadianFromTwoPoint(Arr[i], Arr[(i + 1)]);
                    R2 = GetRadianFromTwoPoint(Arr[i + 1  ], Arr[(i + 2) ]);

                    AC += R2 - R1;


                    if (Math.Abs( AC)> DRad)
                    {
                        bo = true;
                        break;
                    }


                }
            }


            return bo;
        }

        public static bool GetChangeGradeformArrayV1(CPointF[] Arr, float AngleRef)
        {
            bool bo;

            float GI, GN;
            int i;
            bo = false;


            float AC = 0;

            if (Arr.Length > 3)
            {


                // Starting at i = 1 leaves out the segment Arr[0]→Arr[1], so at least 4 points are
                // required. Turns are summed in degrees without wrapping.
                for (i = 1; i < Arr.Length - 2; i++)
                {
                    GI = GetGradesFromTwoPoint(Arr[i], Arr[(i + 1)]);
                    GN = GetGradesFromTwoPoint(Arr[i + 1], Arr[(i + 2)]);

                    AC += GN - GI;

                    if (Math.Abs(AC) >AngleRef)
                    {
                        bo = true;
                        break;
                    }


                }
            }


            return bo;
        }

        public static bool GetChangeGradeformArrayV2(CPointF[] Arr, float AngleRef)
        {
            bool bo;

            float GI, GN;
            int i;
            float Dg,AC;
            bo = false;

            AC = 0;

            if (Arr.Length > 3)
            {


                // Starting at i = 2 skips the first two segments. With exactly 4 points the loop
                // does not run and the result is false.
                for (i = 2; i < Arr.Length - 2; i++)
                {
                    GI = GetGradesFromTwoPoint(Arr[i], Arr[(i + 1)]);
                    GN = GetGradesFromTwoPoint(Arr[i + 1], Arr[(i + 2)]);

                    Dg= GN - GI;
                    // Each turn is wrapped into [-180, 180] so crossing the 0/360 seam counts as a
                    // small turn. Headings 350 then 10 give -340 + 360 = 20.
                    if (Dg > 180)
                    {
                        Dg -= 360;
                    }
                    else if (Dg<-180)
                    {
                        Dg += 360;
                    }
                    AC += Dg;


                    if (Math.Abs(AC) > AngleRef)
                    {
                        bo = true;
                        break;
                    }


                }
            }


            return bo;
        }


        public static float IntersectTwoLines(CPointF PointA, CPointF PointB, CPointF PointC, CPointF PointD)
        {
  

            float A1 = PointA.Y - PointB.Y;
            float B1 = PointB.X - PointA.X;

            float A2 = PointC.Y - PointD.Y;
            float B2 = PointD.X - PointC.X;
            
            // Equals dx1·dy2 − dy1·dx2, the 2D cross product of AB and CD, which is zero for
            // parallel lines or a zero-length segment. It returns this value, not a point. AB
            // (0,0)–(1,0) and CD (0,0)–(0,1) give 1.
            float result = A1 * B2 - A2 * B1;
  
            return result;
        }

        public static CPointF FindIntersection(CPointF p1, CPointF p2,  CPointF p3, CPointF p4)
        {
            // vector of first line
            float Dx1 = p2.X - p1.X;
            float Dy1 = p2.Y - p1.Y;

            // vector of second line
            float Dx2 = p4.X - p3.X;
            float Dy2 = p4.Y - p3.Y;

            //denominator
            float d = Dy1 * Dx2 - Dx1 * Dy2;

            // t - A1+t*B1 =point intersection in first line segment
            float t = ((p1.X - p3.X) * Dy2 + (p3.Y - p1.Y) * Dx2) / d;

            // Parallel lines make d zero, so t becomes infinite and a NaN point is returned.
            // Collinear lines make t 0/0, which is NaN rather than infinite, so they skip this
            // check but still yield NaN coordinates. For example, p1 (0,0), p2 (2,2), p3 (0,2) and
            // p4 (2,0) give d = 8, t = 0.5 and the point (1,1).
            if (float.IsInfinity(t))
            {
                return new CPointF(float.NaN, float.NaN);
            }

            return new CPointF(p1.X + Dx1 * t, p1.Y + Dy1 * t);
        }


        public static void FindIntersection(CPointF p1, CPointF p2, CPointF p3, CPointF p4, out bool lines_intersect, out bool segments_intersect, out CPointF intersection, out CPointF close_p1, out CPointF close_p2, out float delta)
        {  //Get the segments' parameters.
        float dx12 = p2.X - p1.X;
            float dy12 = p2.Y - p1.Y;
            float dx34 = p4.X - p3.X;
            float dy34 = p4.Y - p3.Y;

            float t;
            float u;

            //Solve for t and u
            float denominator = (dy12 * dx34 - dx12 * dy34);
            // delta receives the denominator before the parallel exit, so callers get it in every
            // case, including 0 for parallel lines.
            delta = denominator;
            t = ((p1.X - p3.X) * (dy34) + (p3.Y - p1.Y) * (dx34)) / denominator;
            if (float.IsInfinity(t))
            {
                // The lines are parallel (or close enough to it).
                lines_intersect = false;
                segments_intersect = false;
                intersection = new CPointF(float.NaN, float.NaN);
                close_p1 = new CPointF(float.NaN, float.NaN);
                close_p2 =new CPointF(float.NaN, float.NaN);

                return;
            }
            lines_intersect = true;

            // u is the matching parameter along p3→p4. In the crossing-diagonals example it is -4
            // / -8 = 0.5, which gives the same point (1,1) from the second line.
            u = ((p3.X - p1.X) * dy12 + (p1.Y - p3.Y) * dx12) / -denominator;

            // Find the point of intersection.
            intersection = new CPointF(p1.X + dx12 *  t, p1.Y + dy12 * t);

            // The segments intersect if t and u are between 0 and 1.
            segments_intersect = ((t >= 0) && (t <= 1) && (u >= 0) && (u <= 1));

            // Clamping t and u separately into [0,1] pins each point to its own segment. If t is
            // NaN from collinear input, lines_intersect stays true, segments_intersect is false,
            // and the NaN passes through the clamps into close_p1 and close_p2.
            if (t < 0)
            {
                t = 0;
            }
            else if (t > 1)
            {
                t = 1;
            }

            if (u < 0)
            {
                u = 0;
            }
            else if (u > 1)
            {
                u = 1;
            }

            // Find the closest points on the segments.
            close_p1 = new CPointF(p1.X + dx12 * t, p1.Y + dy12 * t);
            close_p2 =new CPointF(p3.X + dx34 * u, p3.Y + dy34 * u);
        }
       
       
        
        public static CPointF FindMidpoint(CPointF p1, CPointF p2)
        {
            float x = ( p1.X + p2.X) / 2;
            float y = (p1.Y + p2.Y) / 2;
            return new CPointF(x, y);
        }


        /// <summary>
        /// Shoelace formula: each vertex is paired with the next, wrapping from the last to the
        /// first, and the cross terms are summed. The square (0,0), (2,0), (2,2), (0,2) sums to 8,
        /// giving area 4. An empty array skips the loop and returns 0.
        /// </summary>
        public static float PolygonArea(CPointF[] polygon)
        {
            int num_points = polygon.Length;
            float area = 0;         // Accumulates area in the loop
            int j = 0;              // The last vertex is the 'previous' one to the first

            for (int i = 0; i < num_points; i++)
            {
                j = (i + 1) % num_points;
                area += polygon[i].X * polygon[j].Y;
                area -= polygon[i].Y * polygon[j].X;
            }
            area/= (2.0f);

            // Return the absolute value of the area we computed.
            if (area < 0.0f) return -area;
           
            return area;


        }

        /// <summary>
        /// Sums the unsigned areas of the sliding triangles (i, i+1, i+2), not a fan from one
        /// vertex, so each triangle shares two vertices with the next. The square above gives 2 + 2
        /// = 4. Fewer than 3 points return 0.
        /// </summary>
        public static float PolygonAreaByTriangule(CPointF[] polygon)
        {
            int i;
            float Area = 0;
            CPointF[] Tr = new CPointF[3];

            if (polygon.Length > 2)
            {
                for (i = 0; i < polygon.Length - 2; i++)
                {
                    Tr[0] = polygon[i];
                    Tr[1] = polygon[i + 1];
                    Tr[2] = polygon[i + 2];

                    Area += PolygonArea(Tr);
                }
            }
            return Area;
        }
        #region Show if a Point in Poligon


        /// <summary>
        /// Polygon[0] is read before any check, so an empty array throws IndexOutOfRangeException.
        /// </summary>
        public static bool IsPointInPolygonV0(CPointF p, CPointF[] Polygon)
        {
            int max_point;
            int i;
            double xMinFrame =Polygon[0].X;
            double xMaxFrame = Polygon[0].X;
            double yMinFrame = Polygon[0].Y;
            double yMaxFrame = Polygon[0].Y;


            int point_i;
            int point_j;
            bool result;

            // Find the bounding box of the polygon
            for (i = 1; i <Polygon.Length; i++)
            {
                CPointF TmpPoints = Polygon[i];
                xMinFrame = Math.Min(TmpPoints.X, xMinFrame);
                xMaxFrame = Math.Max(TmpPoints.X, xMaxFrame);
                yMinFrame = Math.Min(TmpPoints.Y, yMinFrame);
                yMaxFrame = Math.Max(TmpPoints.Y, yMaxFrame);
            }

            // If it's outside the bounding box then it's not in the Polygon
            if ((p.X < xMinFrame) || (p.X > xMaxFrame)
                || (p.Y < yMinFrame) || (p.Y > yMaxFrame))
            {
                // We didn't hit anything, return false yo!
                return false;
            }

            result = false;
            max_point = Polygon.Length - 1;
            point_i=0;
            point_j = max_point;


            // Even-odd ray casting toward +X: each edge that straddles p.Y and crosses the ray to
            // the right of p flips result. point_j starts at the last vertex so the closing edge
            // is tested. Because of the && short-circuit, the division runs only when the two Y
            // values differ, so it never divides by zero. For the 2×2 square and p (1,1), only
            // edge (2,0)–(2,2) crosses at x = 2 > 1, so the result is true.
            while (point_i < Polygon.Length)
            {
                if (((Polygon[point_i].Y > p.Y) != (Polygon[point_j].Y > p.Y)) && (p.X <(Polygon[point_j].X - Polygon[point_i].X) * (p.Y - Polygon[point_i].Y) / (Polygon[point_j].Y - Polygon[point_i].Y) + Polygon[point_i].X))
                {
                    result = !result;
                }
                // Assigns the old point_i to point_j and then advances point_i, so point_j always
                // trails by one vertex.
                point_j = point_i++;
            
            }

            return result;
        }

        /// <summary>
        /// The same crossing test as V0 without the bounding-box shortcut. An empty polygon skips
        /// the loop and returns false.
        /// </summary>
        public static bool IsPointInPolygonV1(CPointF p,  CPointF[] Polygon)
        {
            int i;
        int j;
        bool result=false;

        j = Polygon.Length - 1;
        for (i = 0; i < Polygon.Length; i++)
        {
            if (((Polygon[i].Y > p.Y) != (Polygon[j].Y > p.Y)) && (p.X < (Polygon[j].X - Polygon[i].X) * (p.Y - Polygon[i].Y) / (Polygon[j].Y - Polygon[i].Y) + Polygon[i].X))
                result = !result;
            j = i;
        }

        return result;

        }



        #endregion
    }


}
