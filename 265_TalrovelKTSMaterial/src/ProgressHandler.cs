/*
 * Progress callback taking a description plus an optional value and maximum, both defaulting to 0.
 */
namespace Talrovel.KTS.Material
{
    public delegate void ProgressHandler(string description, int progressValue = 0, int progressMaximum = 0);
}
