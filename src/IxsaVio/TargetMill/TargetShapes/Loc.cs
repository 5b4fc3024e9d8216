namespace IxsaVio.TargetMill.TargetShapes
{
    // The plug-in's translation of its texts. No translations ship, so each text is given back
    // as it is.
    static class Loc
    {
        // Captions of controls and windows.
        public static string J1eUHXv4x3(string text)
        {
            return text;
        }

        // Messages shown to the user.
        public static string Ld43NruU(string text)
        {
            return text;
        }
    }
}
