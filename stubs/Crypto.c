/*
 * Stand-in for the device maker's native Crypto.dll, which can't be had here.
 * It exports the three Cdecl calls that src/Func/Func_Crypto.cs declares and does the
 * work through OpenSSL's libcrypto: an HMAC-SHA256 auth MIC, and AES-128 over whole
 * 16-byte blocks of a 100-byte buffer, in place.
 */
#include <string.h>
#include <openssl/evp.h>
#include <openssl/hmac.h>

#define BUFFER_LEN 100
#define BLOCK_LEN 16

void Create_Auth_Mic(const unsigned char *nonce, int nonce_len,
                     const unsigned char *auth_key, int auth_key_len,
                     unsigned char *mic)
{
    unsigned int mic_len = 0;
    HMAC(EVP_sha256(), auth_key, auth_key_len, nonce, nonce_len, mic, &mic_len);
}

static int padded_len(unsigned char raw_data_len)
{
    return (raw_data_len + BLOCK_LEN - 1) / BLOCK_LEN * BLOCK_LEN;
}

static void aes128(unsigned char *data, int len, const unsigned char *key, int encrypt)
{
    unsigned char out[BUFFER_LEN + BLOCK_LEN];
    int out_len = 0;
    EVP_CIPHER_CTX *ctx = EVP_CIPHER_CTX_new();
    EVP_CipherInit_ex(ctx, EVP_aes_128_ecb(), NULL, key, NULL, encrypt);
    EVP_CIPHER_CTX_set_padding(ctx, 0);
    EVP_CipherUpdate(ctx, out, &out_len, data, len);
    EVP_CIPHER_CTX_free(ctx);
    memcpy(data, out, len);
}

unsigned char Encrypt(unsigned char *data, unsigned char raw_data_len,
                      const unsigned char *key_identifier)
{
    int len = padded_len(raw_data_len);
    if (len > BUFFER_LEN)
    {
        return 0;
    }
    memset(data + raw_data_len, 0, len - raw_data_len);
    aes128(data, len, key_identifier, 1);
    return (unsigned char)len;
}

void Decrypt(unsigned char *data, unsigned char raw_data_len,
             const unsigned char *key_identifier)
{
    int len = padded_len(raw_data_len);
    if (len <= BUFFER_LEN)
    {
        aes128(data, len, key_identifier, 0);
    }
}
