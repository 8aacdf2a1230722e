// Stand-in for Crestron's control-system runtime (Crestron.Logos.SplusObjects): SIMPL+'s bounded string, only the members that EvdaRel.cs calls.
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    public class CrestronString
    {
        readonly int maxLength;
        string text = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) => this.maxLength = maxLength;

        CrestronString(string text)
        {
            maxLength = text.Length;
            this.text = text;
        }

        public static implicit operator CrestronString(string text) => new CrestronString(text);
        public static bool operator ==(CrestronString left, string right) => left?.text == right;
        public static bool operator !=(CrestronString left, string right) => !(left == right);

        /// <summary>Replaces the text, cut to the string's length.</summary>
        public void UpdateValue(CrestronString value)
        {
            string update = value.ToString();
            text = update.Length > maxLength ? update.Substring(0, maxLength) : update;
        }

        public override string ToString() => text;
    }
}
