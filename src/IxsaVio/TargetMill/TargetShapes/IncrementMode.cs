namespace IxsaVio.TargetMill.TargetShapes
{
    // How the increment part of a code is counted up.
    enum IncrementMode
    {
        Numeric,
        Alphanumeric
    }
}
