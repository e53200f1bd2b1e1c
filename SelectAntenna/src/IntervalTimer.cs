using System;

namespace SelectAntenna
{
	/// <summary>
	/// Periodo medido contra el reloj del sistema, para consultarlo desde un Timer de la forma.
	/// Connection() da true una vez por periodo; el margen deja pasar un tic que llega hasta esos
	/// milisegundos antes de tiempo. hecho, connectionold y parpadeo son las banderas que la forma
	/// guarda con cada periodo.
	/// </summary>
	public class IntervalTimer
	{
		public bool hecho;
		public bool connectionold;
		public bool parpadeo;

		private int periodo;
		private int margen;
		private int inicio;

		public IntervalTimer(int periodo, int margen)
		{
			this.periodo = periodo;
			this.margen = margen;
			inicio = Environment.TickCount;
		}

		public bool Connection()
		{
			int ahora = Environment.TickCount;
			if (ahora - inicio >= periodo - margen)
			{
				inicio = ahora;
				return true;
			}
			return false;
		}
	}
}
