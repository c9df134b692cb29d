/* Stand-in for Daruma's driver DarumaFrameWork.dll: the printer is always
 * found, and what it is given to print goes into the output file of saida.h. */
#include "saida.h"

int eBuscarPortaVelocidade_DUAL_DarumaFramework(void)
{
    return 1;
}

int iImprimirTexto_DUAL_DarumaFramework(const char *texto, int tamanho)
{
    if (tamanho <= 0)
        tamanho = strlen(texto);
    return saida_escreve(texto, tamanho) ? 1 : -1;
}
