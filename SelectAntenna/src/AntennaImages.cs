using System.Drawing;

namespace SelectAntenna
{
	/// <summary>
	/// Imágenes de la lámpara de recepción. Las imágenes del producto no están en este código:
	/// cada una es un lugar en blanco del tamaño de la lámpara.
	/// </summary>
	public static class AntennaImages
	{
		private static readonly Bitmap Off = new Bitmap(40, 40);
		private static readonly Bitmap YellowOn = new Bitmap(40, 40);

		public static Bitmap ImageOff()
		{
			return Off;
		}

		public static Bitmap ImageYellowOn()
		{
			return YellowOn;
		}
	}
}
