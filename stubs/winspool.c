/* Stand-in for the Windows print spooler winspool.drv: it keeps the printer
 * it was opened on and appends the raw bytes of each document to the output
 * file of saida.h, unchanged (a cut is the printer's own command in them). */
#include "saida.h"

static char impressora[256];
static int aberta;

int OpenPrinterA(const char *nome, void **impressoraAberta, void *padrao)
{
    snprintf(impressora, sizeof impressora, "%s", nome ? nome : "");
    aberta = 1;
    *impressoraAberta = impressora;
    return 1;
}

int StartDocPrinterA(void *impressoraAberta, int nivel, void *documento)
{
    return aberta;
}

int StartPagePrinter(void *impressoraAberta)
{
    return aberta;
}

int WritePrinter(void *impressoraAberta, const void *dados, int tamanho, int *escrito)
{
    *escrito = aberta && saida_escreve(dados, tamanho) ? tamanho : 0;
    return *escrito == tamanho;
}

int EndPagePrinter(void *impressoraAberta)
{
    return aberta;
}

int EndDocPrinter(void *impressoraAberta)
{
    return aberta;
}

int ClosePrinter(void *impressoraAberta)
{
    aberta = 0;
    return 1;
}
