/* Stand-in: the part that the stand-ins for the receipt printers share.
 * What a program prints is appended to one output file, named by the
 * variable IMPRESSORA_SAIDA (by default impressora.txt in the working folder);
 * a paper cut is marked there by the line [CORTE]. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

static inline int saida_escreve(const void *dados, size_t tamanho)
{
    const char *nome = getenv("IMPRESSORA_SAIDA");
    FILE *arquivo = fopen(nome && *nome ? nome : "impressora.txt", "ab");
    if (!arquivo)
        return 0;
    size_t escrito = fwrite(dados, 1, tamanho, arquivo);
    fclose(arquivo);
    return escrito == tamanho;
}

static inline int saida_corte(void)
{
    return saida_escreve("\n[CORTE]\n", 9);
}

/* A port that this machine has: USB, or a device that exists. */
static inline int porta_existe(const char *porta)
{
    return porta && (strcmp(porta, "USB") == 0 || access(porta, F_OK) == 0);
}
