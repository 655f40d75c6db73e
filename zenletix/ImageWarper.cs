/*
 * Warps a source bitmap onto the quadrilateral given by four corner points, producing a new bitmap
 * that reaches the largest corner X and Y. For every output pixel it casts one line toward the
 * vanishing point of the top and bottom edges and one toward that of the left and right edges. It
 * intersects these lines with the quadrilateral's sides and turns the relative distances into a
 * source position. Source pixels around that position are blended, and the result is written only
 * when it has some opacity. The private helpers below supply slopes and intersections, using
 * PointF.Empty to mean no intersection.
 */
using System.Drawing;

internal sealed class ImageWarper
{
    public static Bitmap WarpImage(Bitmap source, Point topLeft, Point topRight, Point bottomLeft, Point bottomRight)
    {
        // Two samples per axis blend each output pixel from a 2 by 2 neighbourhood.
        return WarpImageSampled(source, topLeft, topRight, bottomLeft, bottomRight, 2);
    }

    public static Bitmap WarpImageSampled(Bitmap source, Point topLeft, Point topRight, Point bottomLeft, Point bottomRight, int samples)
    {
        double sourceWidth = source.Width;
        double sourceHeight = source.Height;
        Point[]
        corners = new Point[4];
        corners[0] = topLeft;
        corners[1] = topRight;
        corners[2] = bottomRight;
        corners[3] = bottomLeft;
        var maxX = int.MinValue;
        var maxY = int.MinValue;
        foreach (var corner in corners)
        {
            maxX = System.Math.Max(maxX, corner.X);
            maxY = System.Math.Max(maxY, corner.Y);
        }

        // The canvas starts at the origin, so corners with negative coordinates fall outside it;
        // Math.Max keeps each side at least 1 pixel.
        Bitmap result = new Bitmap(System.Math.Max(1, maxX), System.Math.Max(1, maxY));
        BitmapAccessor target = new BitmapAccessor(result), reader = new BitmapAccessor(source);
        target.Lock();
        // Both bitmaps stay locked for the whole loop and are unlocked just before returning.
        reader.Lock();
        PointF topLeftF = (PointF) topLeft, topRightF = (PointF) topRight, bottomRightF = (PointF) bottomRight, bottomLeftF = (PointF) bottomLeft;
        float topSlope = GetSlope(topLeftF, topRightF), bottomSlope = GetSlope(bottomRightF, bottomLeftF), leftSlope = GetSlope(topLeftF, bottomLeftF), rightSlope = GetSlope(topRightF, bottomRightF);
        // Parallel opposite edges have no vanishing point. Intersect then returns PointF.Empty,
        // and each pixel falls back to the edge slope.
        PointF horizontalVanish = Intersect(new LineEquation(topRightF, topSlope), new LineEquation(bottomRightF, bottomSlope)), verticalVanish = Intersect(new LineEquation(topLeftF, leftSlope), new LineEquation(topRightF, rightSlope));
        if (samples <= 0)
        {
            samples = 1;
        }

        // Half the sample count, truncated: 2 samples give 1 and 1 sample gives 0, so that blend
        // partner is the same column or row.
        int half = (int) (samples / 2d);
        double[
            ,
            ,
        ] buffer = new double[samples, samples, 4];
        for (int y = 0; y < maxY; y++)
        {
            for (int x = 0; x < maxX; x++)
            {
                PointF point = new PointF(x, y);
                float horizontalSlope = topSlope, verticalSlope = rightSlope;
                if (horizontalVanish != PointF.Empty)
                {
                    horizontalSlope = GetSlope(horizontalVanish, point);
                }

                if (verticalVanish != PointF.Empty)
                {
                    verticalSlope = GetSlope(verticalVanish, point);
                }

                // When the pixel's line is parallel to a side there is no hit, so a corner on that
                // side stands in.
                PointF leftHit = Intersect(new LineEquation(point, horizontalSlope), new LineEquation(topLeftF, leftSlope));
                if (leftHit == PointF.Empty)
                {
                    leftHit = topLeftF;
                }

                PointF rightHit = Intersect(new LineEquation(point, horizontalSlope), new LineEquation(bottomRightF, rightSlope));
                if (rightHit == PointF.Empty)
                {
                    rightHit = bottomRightF;
                }

                PointF topHit = Intersect(new LineEquation(point, verticalSlope), new LineEquation(topRightF, topSlope));
                if (topHit == PointF.Empty)
                {
                    topHit = topLeftF;
                }

                PointF bottomHit = Intersect(new LineEquation(point, verticalSlope), new LineEquation(bottomLeftF, bottomSlope));
                if (bottomHit == PointF.Empty)
                {
                    bottomHit = bottomLeftF;
                }

                double toTop = Distance(topHit, point), toLeft = Distance(leftHit, point), columnLength = Distance(topHit, bottomHit), rowLength = Distance(leftHit, rightHit);
                // A point farther from the right hit than the full row length lies past the left
                // side, so its distance counts as negative. The same test on the column handles
                // points above the top.
                if (rowLength < Distance(rightHit, point))
                {
                    toLeft = -toLeft;
                }

                if (columnLength < Distance(bottomHit, point))
                {
                    toTop = -toTop;
                }

                // The relative position scales to source pixels: with a source 100 wide, a row
                // length of 200 and a left distance of 50, sourceX is 25.
                double sourceY = sourceHeight * toTop / columnLength, sourceX = sourceWidth * toLeft / rowLength;
                if (sourceX < 0d)
                {
                    // Lowers negative positions by one so the truncating cast lands below them:
                    // -0.3 becomes -1.3 and casts to -1.
                    sourceX--;
                }

                if (sourceY < 0d)
                {
                    sourceY--;
                }

                int sx = (int) sourceX, sy = (int) sourceY;
                if (sx >= -1 && !(sx > sourceWidth) || sy >= -1 && !(sy > sourceHeight))
                {
                    double fracX = sourceX - sx, invFracX = 1d - fracX, fracY = sourceY - sy, invFracY = 1d - fracY;
                    for (int i = 0; i < samples; i++)
                    {
                        for (int j = 0; j < samples; j++)
                        {
                            int sampleX = sx + i, sampleY = sy + j;
                            // Samples outside the source are stored as transparent black with
                            // alpha 0.
                            if (sampleX >= 0 && sampleY >= 0 && sampleX < sourceWidth && sampleY < sourceHeight)
                            {
                                Color color = reader.ReadPixel(sampleX, sampleY);
                                buffer[i, j, 0] = color.R;
                                buffer[i, j, 1] = color.G;
                                buffer[i, j, 2] = color.B;
                                buffer[i, j, 3] = 255d;
                            }
                            else
                            {
                                buffer[i, j, 0] = 0d;
                                buffer[i, j, 1] = 0d;
                                buffer[i, j, 2] = 0d;
                                buffer[i, j, 3] = 0d;
                            }
                        }
                    }

                    // Each sample row is first blended across columns into column 0, weighted by
                    // the horizontal fraction. When column 0 is empty and the middle column is
                    // not, column 1 is copied instead.
                    for (int row = 0; row < samples; row++)
                    {
                        if (buffer[half, row, 3] != 0d && buffer[0, row, 3] == 0d)
                        {
                            buffer[0, row, 0] = buffer[1, row, 0];
                            buffer[0, row, 1] = buffer[1, row, 1];
                            buffer[0, row, 2] = buffer[1, row, 2];
                            buffer[0, row, 3] = buffer[1, row, 3];
                        }
                        else
                        {
                            buffer[0, row, 0] = buffer[0, row, 0] * invFracX + buffer[half, row, 0] * fracX;
                            buffer[0, row, 1] = buffer[0, row, 1] * invFracX + buffer[half, row, 1] * fracX;
                            buffer[0, row, 2] = buffer[0, row, 2] * invFracX + buffer[half, row, 2] * fracX;
                            buffer[0, row, 3] = buffer[0, row, 3] * invFracX + buffer[half, row, 3] * fracX;
                        }
                    }

                    // The column-0 results are then blended across rows into buffer[0, 0] in the
                    // same way, using the vertical fraction.
                    if (buffer[0, half, 3] != 0d && buffer[0, 0, 3] == 0d)
                    {
                        buffer[0, 0, 0] = buffer[0, half, 0];
                        buffer[0, 0, 1] = buffer[0, half, 1];
                        buffer[0, 0, 2] = buffer[0, half, 2];
                        buffer[0, 0, 3] = buffer[0, half, 3];
                    }
                    else
                    {
                        buffer[0, 0, 0] = buffer[0, 0, 0] * invFracY + buffer[0, half, 0] * fracY;
                        buffer[0, 0, 1] = buffer[0, 0, 1] * invFracY + buffer[0, half, 1] * fracY;
                        buffer[0, 0, 2] = buffer[0, 0, 2] * invFracY + buffer[0, half, 2] * fracY;
                        buffer[0, 0, 3] = buffer[0, 0, 3] * invFracY + buffer[0, half, 3] * fracY;
                    }

                    // Output pixels whose blended alpha is zero are never written and keep the new
                    // bitmap's initial value; channels are clamped to 0 to 255.
                    if (buffer[0, 0, 3] > 0d)
                    {
                        target.WritePixel(x, y,
                            Color.FromArgb((int) System.Math.Max(0d, System.Math.Min(buffer[0, 0, 3], 255d)),
                                (int) System.Math.Max(0d, System.Math.Min(buffer[0, 0, 0], 255d)),
                                (int) System.Math.Max(0d, System.Math.Min(buffer[0, 0, 1], 255d)),
                                (int) System.Math.Max(0d, System.Math.Min(buffer[0, 0, 2], 255d))));
                    }
                }
            }
        }

        reader.Unlock();
        target.Unlock();
        return result;
    }

    /// <summary>
    /// Euclidean distance between the two points.
    /// </summary>
    private static double Distance(PointF first, PointF second)
    {
        float dx = first.X - second.X, dy = first.Y - second.Y;
        return System.Math.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>
    /// Returns PointF.Empty for parallel lines or an infinite result; identical origins
    /// short-circuit to that shared point.
    /// </summary>
    private static PointF Intersect(LineEquation first, LineEquation second)
    {
        if (first.Origin.X == second.Origin.X && first.Origin.Y == second.Origin.Y)
        {
            return first.Origin;
        }

        if (first.Slope == second.Slope)
        {
            return PointF.Empty;
        }

        // float.Epsilon marks x as not yet solved, so the slope-intercept branch runs only when
        // neither line is vertical.
        float x = float.Epsilon, y = float.Epsilon;
        if (float.IsInfinity(first.Slope))
        {
            x = first.Origin.X;
            y = second.Origin.Y + second.Slope * (-second.Origin.X + first.Origin.X);
        }

        if (float.IsInfinity(second.Slope))
        {
            x = second.Origin.X;
            y = first.Origin.Y + first.Slope * (-first.Origin.X + second.Origin.X);
        }

        if (x == float.Epsilon)
        {
            float firstOffset = first.Origin.Y - first.Slope * first.Origin.X, secondOffset = second.Origin.Y - second.Slope * second.Origin.X;
            // Solves m1·x + b1 = m2·x + b2. Lines through (0, 0) with slope 1 and through (0, 4)
            // with slope -1 give b1 = 0 and b2 = 4, so x = (0 - 4) / (-1 - 1) = 2 and y = 2.
            x = (firstOffset - secondOffset) / (second.Slope - first.Slope);
            y = first.Slope * x + firstOffset;
        }

        if (float.IsInfinity(x) || float.IsInfinity(y))
        {
            return PointF.Empty;
        }

        return new PointF(x, y);
    }

    private static float GetSlope(PointF from, PointF to)
    {
        // A vertical direction leaves a remainder of ±π/2 modulo π, which maps to an infinite
        // slope instead of taking the tangent there.
        double angle = GetAngle(from, to), rest = angle % System.Math.PI;
        if (rest == System.Math.PI / 2d)
        {
            return float.PositiveInfinity;
        }

        if (rest == -System.Math.PI / 2d)
        {
            return float.NegativeInfinity;
        }

        return (float) System.Math.Tan(angle);
    }

    private static double GetAngle(PointF from, PointF to)
    {
        // Axis-aligned directions return exact angles; the vertical case would otherwise divide by
        // a zero X difference.
        if (to.Y == from.Y)
        {
            if (from.X > to.X)
            {
                return System.Math.PI;
            }

            return 0d;
        }

        if (to.X == from.X)
        {
            if (to.Y < from.Y)
            {
                return -System.Math.PI / 2d;
            }

            return System.Math.PI / 2d;
        }

        double angle = System.Math.Atan((to.Y - from.Y) / (to.X - from.X));
        if (to.X < from.X)
        {
            if (angle > 0d)
            {
                return angle + System.Math.PI;
            }

            return angle - System.Math.PI;
        }

        return angle;
    }

    /// <summary>
    /// A line in point-slope form. Slope may be infinite for a vertical line, which Intersect
    /// handles separately.
    /// </summary>
    private struct LineEquation
    {
        public PointF Origin;
        public float Slope;

        public LineEquation(PointF origin, float slope)
        {
            Origin = origin;
            Slope = slope;
        }
    }
}
