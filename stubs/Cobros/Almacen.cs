// Stand-in for the app store's billing, which can't be had here: it always answers unpaid. Only a
// test's own call to RespondePagado may make it answer paid.
namespace Cobros
{
	public static class Almacen
	{
		static bool pagado;

		/// <summary>For tests only: whether the purchases that follow come back paid.</summary>
		public static void RespondePagado(bool valor) { pagado = valor; }

		/// <summary>Asks the store for the product; true when the purchase is paid.</summary>
		public static bool Comprar(string producto) { return pagado; }
	}
}
