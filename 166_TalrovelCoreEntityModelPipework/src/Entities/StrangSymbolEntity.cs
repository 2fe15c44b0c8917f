/*
 * Holds two pipe handle strings. Each setter returns early when the new value equals the old one
 * under ordinal string equality, so PropertyChanged fires only on a real change.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities {
  using Talrovel.Core;
  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;

  using Teigha.Geometry;

  [CadEntityRegistration("Strangsymbol", "Strangsymbol")]
  public class StrangSymbolEntity : CadEntity {
    private string _pipeHandle1;

    private string _pipeHandle2;

    public string PipeHandle1 {
      get => this._pipeHandle1;
      set {
        if (this._pipeHandle1 == value) {
          return;
        }

        this._pipeHandle1 = value;
        OnPropertyChanged("PipeHandle1");
      }
    }

    public string PipeHandle2 {
      get => this._pipeHandle2;
      set {
        if (this._pipeHandle2 == value) {
          return;
        }

        this._pipeHandle2 = value;
        OnPropertyChanged("PipeHandle2");
      }
    }
  }
}
