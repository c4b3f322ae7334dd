#pragma once
#include <random>
#include <vector>

/// The random engine of the whole library, seeded once from the system.
std::mt19937& random_engine();

/// A perceptron with one hidden layer of sigmoid units. Both layers keep their bias as the last
/// weight of each unit. The world's animals use it as their brains.
class MLP
{
public:
    MLP(int input, int hiddens, int output, float l_rate);

    /// The outputs for these inputs.
    const std::vector<float>& forward(const float* in);
    /// One step of backpropagation toward target; returns the mean squared error before the step.
    float learn(const float* in, const float* target);

    const int n_in, n_hid, n_out;

private:
    float rate;
    std::vector<float> w_hid, w_out, hid, out, delta;
};
