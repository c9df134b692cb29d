/* Stand-in for the vendors' printer drivers that open a port: Bematech's
 * MP2032.dll (built with -DBEMATECH) and Epson's InterfaceEpsonNF.dll (built
 * with -DEPSON). It keeps the port it was opened on and prints into the
 * output file of saida.h; it refuses a port that this machine lacks. */
#include "saida.h"

static char porta_aberta[256];

int IniciaPorta(const char *porta)
{
    if (!porta_existe(porta))
        return -1;
    snprintf(porta_aberta, sizeof porta_aberta, "%s", porta);
    return 1;
}

int FechaPorta(void)
{
    if (!porta_aberta[0])
        return -1;
    porta_aberta[0] = 0;
    return 1;
}

int FormataTX(const char *texto, int tipoLetra, int italico, int sublinhado, int expandido, int enfatizado)
{
    if (!porta_aberta[0] || !saida_escreve(texto, strlen(texto)))
        return -1;
    return 1;
}

int AcionaGuilhotina(int modo)
{
    if (!porta_aberta[0] || !saida_corte())
        return -1;
    return 1;
}

#ifdef BEMATECH
int ConfiguraModeloImpressora(int modelo)
{
    return 1;
}

int AjustaLarguraPapel(int largura)
{
    return porta_aberta[0] ? 1 : -1;
}
#endif

#ifdef EPSON
int ConfiguraTaxaSerial(int taxa)
{
    return porta_aberta[0] ? 1 : -1;
}
#endif
