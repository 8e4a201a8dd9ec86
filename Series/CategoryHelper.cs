/*
 * Turns a Category into display text: two values get spaced wording, Completed and Undefined keep
 * their enum names.
 */
using System;

namespace Series
{
    public static class CategoryHelper
    {
        public static string SpacedEnum(this Category c)
        {
            switch (c)
            {
                case Category.ToWatch:
                    return "To watch";
                case Category.InProgress:
                    return "In Progress";
                case Category.Completed:
                    return Category.Completed.ToString();
                case Category.Undefined:
                    return Category.Undefined.ToString();
                // Any value outside the four named members falls here.
                default:
                    return "Type not found";
            }
        }
    }
}
