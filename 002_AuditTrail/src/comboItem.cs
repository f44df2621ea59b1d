/*
 * Pairs display text with any value; ToString returns the text, so list controls display it.
 */
using System;

namespace AuditTrail
{
    class comboItem
    {
        public string Text;
        public Object Value;

        public comboItem(string text, Object value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
