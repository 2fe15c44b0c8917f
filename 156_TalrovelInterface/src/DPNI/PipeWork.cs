/*
 * The namespace of the pipe-work checks and analysis that DPNIPipeWorkAnalyser imports; its classes
 * stand in Talrovel.Interface.DPNI.
 */
namespace Talrovel.Interface.DPNI.PipeWork
{
}
