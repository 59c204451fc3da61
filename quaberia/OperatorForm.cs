/*
 * Holds one operator form: a code letter (default "p"), left and right spacing (default 5), a
 * priority and two option bits. iH writes them into a code that jH parses back.
 */
using System;
using System.Windows.Forms;

namespace quaberia
{
    public class OperatorForm
    {
        private String form = "p";
        private int leftSpace = 5;
        private int rightSpace = 5;


        private int priority;
        private bool optionBit1;
        private bool optionBit2;

        /// <summary>
        /// E.g. form "i", spacings 3 and 4, priority 7 and only optionBit2 give "i" + "3" + "4" +
        /// "07" + "2" = "i34072". The code is six characters long only while both spacings are 0 to
        /// 9 and priority is 0 to 99, and jH ignores any other length.
        /// </summary>
        public virtual String iH()
        {
            String stringVal = this.form + this.leftSpace + this.rightSpace;
            if (this.priority < 10)
            {
                stringVal = stringVal + "0" + this.priority;
            }
            else
            {
                stringVal = stringVal + this.priority;
            }

            Int32 local0 = 0;
            if (this.optionBit1)
            {
                local0 = local0 | 1;
            }
            if (this.optionBit2)
            {
                local0 = local0 | 2;
            }
            return stringVal + local0;
        }

        /// <summary>
        /// Any length other than six is ignored and leaves the fields unchanged; otherwise each
        /// slice overwrites its field, with spacings and priority parsed by FN.QR with 0 as its
        /// second argument.
        /// </summary>
        public virtual void jH(String uY)
        {
            if (uY.Length != 6)
            {
                return;
            }
            this.form = System.StringEx.JavaSubstring(uY, 0, 1);

            String leftSpaceStr = System.StringEx.JavaSubstring(uY, 1, 2);
            this.leftSpace = FN.QR(leftSpaceStr, 0);

            String rightSpaceStr = System.StringEx.JavaSubstring(uY, 2, 3);
            this.rightSpace = FN.QR(rightSpaceStr, 0);
            String priorityStr = System.StringEx.JavaSubstring(uY, 3, 5);
            this.priority = FN.QR(priorityStr, 0);

            String flagStr = System.StringEx.JavaSubstring(uY, 5, 6);
            // Only bit values 1 and 2 of the last character's parsed value are read.
            Int32 flag = E.Ht(flagStr);
            if ((flag & 1) == 0)
            {
                this.optionBit1 = false;
            }
            else
            {
                this.optionBit1 = true;
            }
            if ((flag & 2) == 0)
            {
                this.optionBit2 = false;
            }
            else
            {
                this.optionBit2 = true;
            }
        }

        /// <summary>
        /// cy/dy read and write the code letter; OperatorEntry maps p, i and o to prefix, infix and
        /// postfix.
        /// </summary>
        public virtual String cy()
        {
            return this.form;
        }

        public virtual void dy(String E2)
        {
           this.form = E2;
        }

        public virtual int my()
        {
           
            return this.leftSpace;
        }

        public virtual void ny(int H2)
        {
            this.leftSpace = H2;
        }

        public virtual int py()
        {
            return this.rightSpace;
        }

        public virtual void qy(int I2)
        {
            this.rightSpace = I2;
        }

        public virtual int kH()
        {
            return this.priority;
        }

        public virtual void lH(int Y6)
        {
            this.priority = Y6;
        }

        public virtual Boolean Xw()
        {
            return this.optionBit1;
        }

        public virtual void Iy(Boolean P2)
        {
            this.optionBit1 = P2;
        }

        public virtual Boolean mH()
        {
            return this.optionBit2;
        }

        public virtual void ty(Boolean J2)
        {
            this.optionBit2 = J2;
        }
    }
}
