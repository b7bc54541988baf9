/*
 * Enumerates two section kinds: Point and Range.
 */
using System;

namespace ASTRO.RadioFeatures.Constraints.FCCExceptionHandler
{
    internal enum SectionType
    {
        Point,
        Range
    }
}
