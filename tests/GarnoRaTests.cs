/*
 * Checks GeometryGua's planar helpers on small hand-worked cases: moving a point along a heading,
 * the heading from one point to another in each quadrant in radians and degrees, and two
 * point-in-polygon variants on a concave shape.
 */
using System;
using _GarnoRa;
using TypesPoint;
using Xunit;

namespace Tests
{
    public class GarnoRaTests
    {
        [Fact]
        public void PointMovesAlongHeadingFromY()
        {
            // Headings are taken clockwise from +Y, so π/2 points along +X: (1,2) moved 5 gives
            // (6,2).
            CPointF p = GeometryGua.GetNewPointOrgRadLong(new CPointF(1, 2), (float)(Math.PI / 2), 5);
            Assert.Equal(6f, p.X, 4);
            Assert.Equal(2f, p.Y, 4);
        }

        [Fact]
        public void HeadingBetweenTwoPointsInEachQuadrant()
        {
            CPointF o = new CPointF(10, 10);
            // Worked: from (10,10), the point (11,9) is right and down, 135° clockwise from +Y,
            // and (9,11) is left and up, 315°.
            Assert.Equal(Math.PI / 4, GeometryGua.GetRadianFromTwoPoint(o, new CPointF(11, 11)), 4);
            Assert.Equal(3 * Math.PI / 4, GeometryGua.GetRadianFromTwoPoint(o, new CPointF(11, 9)), 4);
            Assert.Equal(5 * Math.PI / 4, GeometryGua.GetRadianFromTwoPoint(o, new CPointF(9, 9)), 4);
            Assert.Equal(7 * Math.PI / 4, GeometryGua.GetRadianFromTwoPoint(o, new CPointF(9, 11)), 4);
            Assert.Equal(135.0, GeometryGua.GetGradesFromTwoPoint(o, new CPointF(11, 9)), 3);
            Assert.Equal(315.0, GeometryGua.GetGradesFromTwoPoint(o, new CPointF(9, 11)), 3);
        }

        [Fact]
        public void PointInConcavePolygon()
        {
            // An L: the square 0..10 without its top-right quarter.
            CPointF[] l = { new CPointF(0, 0), new CPointF(10, 0), new CPointF(10, 5),
                            new CPointF(5, 5), new CPointF(5, 10), new CPointF(0, 10) };
            // notch sits in the removed quarter and far lies beyond every edge, so both must be
            // refused.
            CPointF inside = new CPointF(2, 8), notch = new CPointF(8, 8), far = new CPointF(20, 2);
            Assert.True(GeometryGua.IsPointInPolygonV0(inside, l));
            Assert.False(GeometryGua.IsPointInPolygonV0(notch, l));
            Assert.False(GeometryGua.IsPointInPolygonV0(far, l));
            Assert.True(GeometryGua.IsPointInPolygonV1(inside, l));
            Assert.False(GeometryGua.IsPointInPolygonV1(notch, l));
        }
    }
}
