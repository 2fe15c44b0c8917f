namespace Talrovel.Core.Schemagenerator.UniversalPipework.PipeWork
{
}
