/*
 * Holds one pen sample: whole-unit coordinates x/y with fractional parts fx/fy, force, time,
 * owner/section/note/page ids, color, angle and type. The full constructor derives the absolute
 * position ab_x/ab_y from the raw coordinates through toAbsolute, while the copy constructor takes
 * them over unchanged.
 */
using System.Windows.Forms;

namespace ObriRex
{
    public class Dot
    {
        public int count;
        public int ownerId;
        public int sectionId;
        public int noteId;
        public int pageId;
        public int x;
        public int y;
        public int fx;
        public int fy;
        public int force;
        public long timeLong;
        /// <summary>
        /// The initializer of 1 only survives until a constructor runs: the parameterless one
        /// resets color to 0, and the others assign it.
        /// </summary>
        public int color = 1;
        public int angle;
        public DotType type;

        /// <summary>
        /// Computed once at construction, so later writes to the public x, y, fx or fy fields leave
        /// these stale.
        /// </summary>
        public float ab_x;
        public float ab_y;

        public Dot()
        {
            count = 0;
            ownerId = 0;
            sectionId = 0;
            noteId = 0;
            pageId = 0;
            x = 0;
            y = 0;
            fx = 0;
            fy = 0;
            force = 0;
            timeLong = 0;
            color = 0;
            angle = 0;

            ab_x = 0;
            ab_y = 0;
        }

        /// <summary>
        /// Treats fx as hundredths of a unit added to x, then scales by 15; the float literal
        /// avoids integer division. Example: x=10, fx=50 gives (10 + 0.5) * 15 = 157.5.
        /// </summary>
        public static float toAbsolute(int x, int fx)
        {
            return (x + (fx / 100.0f)) * 15;
        }

        public Dot(int count, int ownerId, int sectionId, int noteId, int pageId, long timeLong, int x, int y, int fx, int fy, int force, DotType type, int color, int angle)
        {
            this.count = count;
            this.ownerId = ownerId;
            this.sectionId = sectionId;
            this.noteId = noteId;
            this.pageId = pageId;
            this.x = x;
            this.y = y;
            this.fx = fx;
            this.fy = fy;
            this.force = force;
            this.timeLong = timeLong;
            this.type = type;
            this.color = color;
            this.angle = angle;

            this.ab_x = toAbsolute(x, fx);
            this.ab_y = toAbsolute(y, fy);
        }

        /// <summary>
        /// Copies ab_x/ab_y as stored instead of recomputing them from x and fx.
        /// </summary>
        public Dot(Dot dot)
        {
            this.count = dot.count;
            this.ownerId = dot.ownerId;
            this.sectionId = dot.sectionId;
            this.noteId = dot.noteId;
            this.pageId = dot.pageId;
            this.x = dot.x;
            this.y = dot.y;
            this.fx = dot.fx;
            this.fy = dot.fy;
            this.force = dot.force;
            this.timeLong = dot.timeLong;
            this.type = dot.type;
            this.color = dot.color;
            this.angle = dot.angle;
            this.ab_x = dot.ab_x;
            this.ab_y = dot.ab_y;
        }

        /// <summary>
        /// Leaves out count, color, angle and the absolute coordinates.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Dot - owner : {0}, section : {1}, book : {2}, page : {3}, time : {4}, x : {5}, y : {6}, fx : {7}, fy : {8}, force : {9}, type : {10}",
                ownerId, sectionId, noteId, pageId, timeLong, x, y, fx, fy, force, type.ToString());
        }

    }
}
