#include "MLP.h"

#include <algorithm>
#include <cmath>
#include <cstdio>
#include <fstream>
#include <sstream>
#include <string>

std::mt19937& random_engine()
{
    static std::mt19937 engine(std::random_device{}());
    return engine;
}

static float sigmoid(float x) { return 1.0f / (1.0f + std::exp(-x)); }

MLP::MLP(int input, int hiddens, int output, float l_rate)
    : n_in(input), n_hid(hiddens), n_out(output), rate(l_rate),
      w_hid((input + 1) * hiddens), w_out((hiddens + 1) * output), hid(hiddens), out(output), delta(output)
{
    std::uniform_real_distribution<float> small(-0.1f, 0.1f);
    for (float& w : w_hid) w = small(random_engine());
    for (float& w : w_out) w = small(random_engine());
}

const std::vector<float>& MLP::forward(const float* in)
{
    for (int j = 0; j < n_hid; j++)
    {
        const float* w = &w_hid[j * (n_in + 1)];
        float sum = w[n_in];
        for (int i = 0; i < n_in; i++) sum += w[i] * in[i];
        hid[j] = sigmoid(sum);
    }
    for (int k = 0; k < n_out; k++)
    {
        const float* w = &w_out[k * (n_hid + 1)];
        float sum = w[n_hid];
        for (int j = 0; j < n_hid; j++) sum += w[j] * hid[j];
        out[k] = sigmoid(sum);
    }
    return out;
}

float MLP::learn(const float* in, const float* target)
{
    forward(in);
    float error = 0;
    for (int k = 0; k < n_out; k++)
    {
        float e = target[k] - out[k];
        error += e * e;
        delta[k] = e * out[k] * (1 - out[k]);
    }
    for (int j = 0; j < n_hid; j++)
    {
        float back = 0;
        for (int k = 0; k < n_out; k++) back += w_out[k * (n_hid + 1) + j] * delta[k];
        float d = rate * back * hid[j] * (1 - hid[j]);
        if (d == 0) continue;
        float* w = &w_hid[j * (n_in + 1)];
        for (int i = 0; i < n_in; i++) w[i] += d * in[i];
        w[n_in] += d;
    }
    for (int k = 0; k < n_out; k++)
    {
        float* w = &w_out[k * (n_hid + 1)];
        for (int j = 0; j < n_hid; j++) w[j] += rate * delta[k] * hid[j];
        w[n_hid] += rate * delta[k];
    }
    return error / n_out;
}

struct Sample
{
    std::vector<float> in;
    int cls;
};

/// Reads one sample a line: the network's inputs, comma-separated, then the class from 1 to the
/// number of outputs. Lines that don't fit are passed over. False when the file can't be opened.
static bool load(const char* name, const MLP& mlp, std::vector<Sample>& samples)
{
    std::ifstream file(name);
    if (!file) return false;
    std::string line;
    while (std::getline(file, line))
    {
        std::istringstream fields(line);
        Sample s{std::vector<float>(mlp.n_in), 0};
        char comma;
        bool ok = true;
        for (float& x : s.in) ok = ok && (fields >> x >> comma) && comma == ',';
        if (ok && fields >> s.cls && s.cls >= 1 && s.cls <= mlp.n_out) samples.push_back(s);
    }
    return true;
}

extern "C" {

MLP* MPL_init(int input, int hiddens, int output, float l_rate)
{
    return new MLP(input, hiddens, output, l_rate);
}

void MPL_learn(MLP* v)
{
    std::vector<Sample> samples;
    if (!load("learn.data", *v, samples))
        std::printf("learn: cannot open learn.data\n");
    else
    {
        float error = 0;
        std::vector<float> target(v->n_out);
        for (const Sample& s : samples)
        {
            std::fill(target.begin(), target.end(), 0.0f);
            target[s.cls - 1] = 1;
            error += v->learn(s.in.data(), target.data());
        }
        std::printf("learn: %zu samples, mean error %.4f\n", samples.size(), samples.empty() ? 0.0 : error / samples.size());
    }
    std::fflush(stdout);
}

void MPL_test(MLP* v)
{
    std::vector<Sample> samples;
    if (!load("test.data", *v, samples))
        std::printf("test: cannot open test.data\n");
    else
    {
        int right = 0;
        for (const Sample& s : samples)
        {
            const std::vector<float>& out = v->forward(s.in.data());
            right += std::max_element(out.begin(), out.end()) - out.begin() == s.cls - 1;
        }
        std::printf("test: %d of %zu right\n", right, samples.size());
    }
    std::fflush(stdout);
}

void MPL_free(MLP* v)
{
    delete v;
}

}
