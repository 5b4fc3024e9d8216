namespace IxsaVio.TargetMill.TargetShapes
{
    // How the static and the increment part of a code are joined.
    enum ConcatenationMode
    {
        Static,
        FinalPart
    }
}
