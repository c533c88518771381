namespace Obvetor.MapaSTv3.Gui.Forms
{
    using Obvetor.MapaSTv3.Gui.Frames.Common;

    /// <summary>
    /// Udostępnia podstawowe właściwości i metody formularza. W porównaniu z <see
    /// cref="IGeoForm"/> udostępiona jest także właściwość, która zwraca ramkę typu <typeparamref
    /// name="FrameType"/>.
    /// </summary>
    /// <typeparam name="FrameType">Typ ramki formularza, która musi pochodzić z klasy <see
    /// cref="GeoFrame"/>.</typeparam>
    public interface IGeoForm<FrameType> : IGeoForm where FrameType : GeoFrame
    {
        /// <summary>
        /// Same frame as IGeoForm.Frame, typed as FrameType.
        /// </summary>
        new FrameType Frame { get; }
    }
}
